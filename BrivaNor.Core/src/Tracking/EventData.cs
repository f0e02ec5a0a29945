namespace RepeatsApp.Tracking
{
    /// <summary>
    /// An analytics event: its category (the event name sent), an optional action and parameters.
    /// </summary>
    public class EventData
    {
        public EventData(string category, string action = null, params EventParameter[] parameters)
        {
            Category = category;
            Action = action;
            Parameters = parameters ?? new EventParameter[0];
        }

        public string Category { get; }

        public string Action { get; }

        public EventParameter[] Parameters { get; }
    }

    /// <summary>
    /// A named value sent with an event (a string or a number); a scope, such as "nhs", prefixes
    /// the name.
    /// </summary>
    public class EventParameter
    {
        public EventParameter(string name, object value, string scope = null)
        {
            Name = name;
            Value = value;
            Scope = scope;
        }

        public string Name { get; }

        public object Value { get; }

        public string Scope { get; }
    }
}
