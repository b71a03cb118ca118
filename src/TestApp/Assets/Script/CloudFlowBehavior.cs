/*
 * Enumerates two cloud flow modes: switching left and right, or flowing the same way.
 */
using UnityEngine;

public enum eCloudFlowBehavior
{
	SwitchLeftRight,
	FlowTheSameWay,
}
