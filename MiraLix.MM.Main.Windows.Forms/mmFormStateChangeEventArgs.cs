namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// Provides data for the FormStateChange event.
    /// </summary>
    public class mmFormStateChangeEventArgs
    {
        /// <summary>
        /// The public setters let a receiving handler change the state or value it was given.
        /// </summary>
        private mmFormState _state;
        private object _stateValue;

        /// <summary>The state of the form at the time the event was raised.</summary>
        public mmFormState State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>Optional value associated with the state, for use by the target method.</summary>
        public object StateValue
        {
            get { return _stateValue; }
            set { _stateValue = value; }
        }

        /// <summary>
        /// Provides data for the FormStateChange event.
        /// </summary>
        /// <param name="state">The state of the form at the time the event was raised.</param>
        /// <param name="stateValue">Optional value associated with the state, for use by the target method.</param>
        public mmFormStateChangeEventArgs(mmFormState state, object stateValue)
        {
            // Both values are stored as given; StateValue may be null when a state carries no
            // extra data.
            this.State = state;
            this.StateValue = stateValue;
        }
    }
}
