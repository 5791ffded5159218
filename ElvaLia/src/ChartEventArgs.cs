/*
 * Event data that carries a single item number, fixed at construction and read-only afterwards.
 */
using System;

namespace ElvaLia
{
    public class ChartEventArgs : EventArgs
    {
        private long pNumeroItem;

        public long NumeroItem
        {
            get { return pNumeroItem; }
        }
        public ChartEventArgs(long indexItem)
        {
            pNumeroItem = indexItem;
        }
    }
}
