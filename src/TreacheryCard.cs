/*
 * Holds one card's name and count; the empty constructor lets XmlSerializer build it.
 */
using System;
using Android.Content;

namespace Dune2019AtreidesTracker
{
    [Serializable]
    public class TreacheryCard
    {
        public string name { get; set; }
        public int count { get; set; }
        public TreacheryCard() { }
    }
}
