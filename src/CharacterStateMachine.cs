/*
 * Binds the generic state machine to ControlBase units and CharacterEnum keys, adding nothing of
 * its own.
 */
using UnityEngine;

public class CharacterStateMachine : StateMachineBase<ControlBase,CharacterEnum>
{
    
}
