/*
 * Pairs a search key with its actual value; Trim strips both in place and returns this same
 * object.
 */
using System;

namespace obmeno.control
{
    public class CustomAutoCompleteEntry
    {
        public string searchKey;
        public string actualValue;

        public CustomAutoCompleteEntry Trim()
        {
            this.searchKey = searchKey.Trim();
            this.actualValue = actualValue.Trim();

            return this;
        }
    }
}
