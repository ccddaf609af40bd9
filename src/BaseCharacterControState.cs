/*
 * Base for character states: OnStateBreathe forwards to the subclass's StateBreathe, while enter
 * and exit do nothing unless overridden.
 */
using UnityEngine;

public abstract class BaseCharacterControState<T> : IState<T>
{

    public T StateReference { set; get; }

    public void OnStateBreathe()
    {
        StateBreathe();
    }

    protected abstract void StateBreathe();

    public virtual void OnStateEnter()
    {
    }

    public virtual void OnStateExit()
    {
    }
}
