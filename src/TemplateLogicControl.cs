/*
 * Subclass of BaseUIControl that declares no members of its own.
 */
using UnityEngine;

public class TemplateLogicControl : BaseUIControl {
}
