/*
 * Four grid filters with the same body. Each returns true from IsFiltered for every row and keeps
 * no FilterUpdated handlers, so none of them ever asks the grid to filter again. They differ only
 * in their type names.
 */
using System;

using Dapfor.Net.Ui;

using lib.util;
using lib.client;
using lib.common;

namespace obmeno.ui.mkdata
{
    public class BAQFilter5Rows : IFilter
    {
        EventHandler<EventArgs> ev;

        public bool IsFiltered(Row row)
        {
            return true;
        }

        /// <summary>
        /// The add and remove accessors throw the handler away, so subscribing keeps no reference
        /// to the subscriber and never raises the event.
        /// </summary>
        public event EventHandler<EventArgs> FilterUpdated
        {
            add { }
            remove { }
        }
    }

    public class BAQFilter10Rows : IFilter
    {
        EventHandler<EventArgs> ev;

        public bool IsFiltered(Row row)
        {
            return true;
        }

        public event EventHandler<EventArgs> FilterUpdated
        {
            add { }
            remove { }
        }
    }

    public class DOQFilter10Rows : IFilter
    {
        EventHandler<EventArgs> ev;

        public bool IsFiltered(Row row)
        {
            return true;
        }

        public event EventHandler<EventArgs> FilterUpdated
        {
            add { }
            remove { }
        }
    }

    public class DOQFilter40Rows : IFilter
    {
        EventHandler<EventArgs> ev;

        public bool IsFiltered(Row row)
        {
            return true;
        }

        public event EventHandler<EventArgs> FilterUpdated
        {
            add { }
            remove { }
        }
    }
}
