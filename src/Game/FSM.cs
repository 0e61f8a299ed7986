using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// A finite state machine of named states; only the current state is updated.
	/// </summary>
	public class FSM
	{
		private readonly Dictionary<string, State> states = new Dictionary<string, State>();

		public State currentState { get; private set; }

		protected void AddState(State state)
		{
			state.fsm = this;
			states.Add(state.id, state);
		}

		/// <summary>
		/// Exits the current state and enters the one with the id, also when it is the current
		/// one.
		/// </summary>
		public void SetState(string id)
		{
			State oldState = currentState;
			State newState = states[id];
			if (oldState != null)
			{
				oldState.ExitState(newState);
			}
			currentState = newState;
			newState.EnterState(oldState);
			HandleStateChanged(oldState, newState);
		}

		protected virtual void HandleStateChanged(State oldState, State newState)
		{
		}

		public virtual void Update(float dt)
		{
			if (currentState != null)
			{
				currentState.Update(dt);
			}
		}
	}
}
