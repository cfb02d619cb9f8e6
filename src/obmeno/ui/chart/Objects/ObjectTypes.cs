/*
 * Declares two plain data holders for chart objects. ObjectInit groups a Type with text labels (a
 * name, a category, an icon and an init method name) and two integer ordering values.
 * ObjectSegment pairs two ObjectPoint values as its ends. Neither class keeps shared state or
 * needs calls in a set order.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace obmeno.ui.chart.Objects
{
    public class ObjectInit
    {
        /// <summary>
        /// All fields are public and writable, so any caller can read or change an entry after it
        /// is built.
        /// </summary>
        public Type BaseType;
        public string Category;
        public int CategoryOrder;
        public string Icon;
        public string InitMethod;
        public string Name;
        public int Order;

        public ObjectInit(Type BaseType)
        {
        }

        public ObjectInit(string Name, Type BaseType)
        {
        }

        public ObjectInit(Type BaseType, string InitMethod)
        {
        }

        public ObjectInit(string Name, Type BaseType, string InitMethod)
        {
        }

        public ObjectInit(string Name, Type BaseType, string InitMethod, string Category)
        {
        }

        public ObjectInit(string Name, Type BaseType, string InitMethod, string Category, string Icon)
        {
        }

        public ObjectInit(string Name, Type BaseType, string InitMethod, string Category, string Icon,
                          int CategoryOrder)
        {
        }

        public ObjectInit(string Name, Type BaseType, string InitMethod, string Category, string Icon,
                          int CategoryOrder, int Order)
        {
        }

        public BaseObject Invoke()
        {
            return null;
        }
    }

    #region

    public class ObjectSegment
    {
        /// <summary>
        /// Both ends are public fields, so a caller can swap either ObjectPoint after construction.
        /// </summary>
        public ObjectPoint op1;
        public ObjectPoint op2;

        public ObjectSegment(ObjectPoint op1, ObjectPoint op2)
        {
        }
    }

    #endregion //ObjectSegment
}
