using System.Collections.Generic;
using SOFT_UTILS;

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Groupe d'événements du journal : son nom est écrit dans TRACES.GRUP pour chacun de ses événements.
    /// </summary>
    public class EventGroup
    {
        private int id = 0;
        private string name = "";
        private List<EventsSoft> eventlist = new List<EventsSoft>();

        public EventGroup(int Id, string Name)
        {
            id = Id;
            name = Name;
        }

        public int Id { get { return id; } }

        public string Name { get { return name; } }

        public IEnumerable<EventsSoft> EventList { get { return eventlist; } }

        public void AddEvent(EventsSoft ev)
        {
            eventlist.Add(ev);
        }
    }
}
