/*
 * One parsed HTML token: its kind, its text, and whether input ended inside it.
 */
using System;

namespace DetermineHtmlOrder2
{
    class clsData
    {
        public enum dataTypeEnum { Content, OpenTag, CloseTag, Attribute }
        public dataTypeEnum dataType;
        public string data = "";
        public bool partialOnly = false;
    }
}
