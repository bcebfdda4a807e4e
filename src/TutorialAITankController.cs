/*
 * Declares a further subtype of FixedTankController that adds no members of its own.
 */
using UnityEngine;

public class TutorialAITankController : FixedTankController
{
    
    
}
