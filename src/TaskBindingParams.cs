/*
 * Inspector references to the task table transform and the time-left label.
 */
using UnityEngine;
public class TaskBindingParams : BindingParams
{
	[SerializeField]
	private Transform TaskTable;

	[SerializeField]
	private UILabel TimeLeft;
}
