/*
 * Holds states keyed by Y and tracks one current state. Init gives every state the owner reference
 * and enters the default state. ChangeState exits the old state before entering the new one.
 * Breathe forwards each tick to the current state, and Release exits without entering anything.
 */
using System.Collections.Generic;

public abstract class StateMachineBase<T, Y>
{
    private Dictionary<Y, BaseCharacterControState<T>> stateDic;
    private BaseCharacterControState<T> currentState;

    public void Init(T reference, Dictionary<Y, BaseCharacterControState<T>> stateDic, Y defaultState)
    {
        this.stateDic = stateDic;

        foreach (var state in this.stateDic.Values)
        {
            state.StateReference = reference;
        }

        ChangeState(defaultState);
    }

    public void ChangeState(Y stateEnum)
    {
        if (stateDic == null)
        {
            // Before Init has supplied a dictionary, ChangeState does nothing.
            return;
        }

        // A key missing from the dictionary makes the indexer throw KeyNotFoundException.
        BaseCharacterControState<T> newState = stateDic[stateEnum];
        // Requesting the state already current does not re-run its exit and enter.
        if (currentState == newState)
        {
            return;
        }

        if (currentState != null)
        {
            currentState.OnStateExit();
        }

        currentState = newState;
        currentState.OnStateEnter();
    }

    public void Breathe()
    {
        if (currentState != null)
        {
            currentState.OnStateBreathe();
        }
    }

    public void Release()
    {
        if (currentState != null)
        {
            currentState.OnStateExit();
        }

        // The dictionary is kept, so a later ChangeState can resume without Init.
        currentState = null;
    }
}
