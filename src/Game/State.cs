/*
 * A named state whose enter, exit and update hooks do nothing until a subclass overrides them.
 */
namespace Game
{
	/// <summary>
	/// A state of an FSM.
	/// </summary>
	public class State
	{
		public string id { get; private set; }

		public FSM fsm { get; internal set; }

		public State(string id)
		{
			this.id = id;
		}

		public bool IsCurrentState()
		{
			// A state not yet attached to an FSM is never current.
			return fsm != null && fsm.currentState == this;
		}

		public virtual void EnterState(State previousState)
		{
		}

		public virtual void ExitState(State nextState)
		{
		}

		public virtual void Update(float dt)
		{
		}
	}
}
