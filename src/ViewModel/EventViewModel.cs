/*
 * Holds a collection of events for binding. The constructor calls GetEvents once, and GetEvents
 * builds four fixed entries and assigns them to Events in a single step.
 */
using FenleVio.Models;
using System;
using System.Collections.ObjectModel;

namespace FenleVio.ViewModel
{
    public class EventViewModel
    {
        public EventViewModel()
        {
            GetEvents(default(DateTime),55,12,100);
        }
        public ObservableCollection<Event> Events { get; set; }

        /// <summary>
        /// No await runs inside this method, so it finishes synchronously and Events is set before
        /// the constructor returns. None of the four parameters affect the result.
        /// </summary>
        public async void GetEvents(DateTime fromDate, double latitude, double longitude, double distance)
        {
            var events = new ObservableCollection<Event>();
            events.Add(new Event {Id="1",Title="Strikathon", Description= "12 timer strik og snak"});
            events.Add(new Event { Id = "2", Title = "Strikathon", Description = "12 timer strik og snak" });
            events.Add(new Event { Id = "3", Title = "Strikathon", Description = "12 timer strik og snak" });
            events.Add(new Event { Id = "4", Title = "Strikathon", Description = "12 timer strik og snak" });
            Events = events;
        }
    }
}
