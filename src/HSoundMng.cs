/*
 * Subclass of MGameSoundMng that adds only an empty public constructor.
 */
using UnityEngine;

using MHomiLibrary;

public class HSoundMng : MGameSoundMng
{
    public HSoundMng()
    {
    }  // 생성자
}
