/*
 * Stores one name and value pair and is marked serializable. The constructor sets both through the
 * properties, which write into the private fields strName and strValue.
 */
using System;

namespace Model
{
    [Serializable]
    public class AvaloqDokumentWert
    {
        private string strName;
        private string strValue;

        public AvaloqDokumentWert(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string name {
            get { return strName; }
            set { strName = value;  }
        }
        public string value
        {
            get { return strValue; }
            set { strValue = value; }
        }
    }
}
