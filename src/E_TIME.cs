/*
 * Integer enum whose two members take the values 0 and 1.
 */
using UnityEngine;

public enum E_TIME : int
{
	E_TIME1,
	E_MAX,
}
