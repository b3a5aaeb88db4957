/*
 * Declares a generic state machine contract over states and triggers: current state, permitted
 * triggers, history path, transition by trigger, restart, position queries, and events for a state
 * change, reaching the final state and leaving the initial state.
 */
using System;
using System.Collections.Generic;
using Welrevia.Infrastructure.Utils;

namespace Welrevia.Infrastructure.Interfaces
{
    public interface IWorkflowController<TState, TTrigger>
    {
        IEnumerable<TTrigger> PermittedTriggers { get; }

        TState CurrentState { get; }
        ObservableStatePathCollection<TState> HistoryPath { get; }

        void PerformTransition(TTrigger trigger);
        bool HasFollowUpStates { get; }
        bool IsInFinalState { get; }
        bool IsInInitialState { get; }
        void RestartWorkflow();

        event EventHandler<StateChangedEventArgs> StateChanged;
        event EventHandler FinalStateReached;
        event EventHandler InitialStateLeft;
    }

}
