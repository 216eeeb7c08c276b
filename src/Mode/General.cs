/*
 * The scenario's general data: its name and description, each as text and as code page 932
 * bytes, and its begin and current dates. GeneralManager reads and writes it.
 */
using System;
namespace Nobu13.Mode {
    [Serializable]
    public class General {
        private string scenarioName;
        private byte[] scenarioNameBytes;
        private string scenarioMark;
        private byte[] scenarioMarkBytes;
        private int beginYear;
        private int beginMonth;
        private int beginDay;
        private int year;
        private int month;
        private int day;
        public string ScenarioName {
            get { return scenarioName; }
            set { scenarioName = value; }
        }
        public byte[] ScenarioNameBytes {
            get { return scenarioNameBytes; }
            set { scenarioNameBytes = value; }
        }
        public string ScenarioMark {
            get { return scenarioMark; }
            set { scenarioMark = value; }
        }
        public byte[] ScenarioMarkBytes {
            get { return scenarioMarkBytes; }
            set { scenarioMarkBytes = value; }
        }
        public int BeginYear {
            get { return beginYear; }
            set { beginYear = value; }
        }
        public int BeginMonth {
            get { return beginMonth; }
            set { beginMonth = value; }
        }
        public int BeginDay {
            get { return beginDay; }
            set { beginDay = value; }
        }
        public int Year {
            get { return year; }
            set { year = value; }
        }
        public int Month {
            get { return month; }
            set { month = value; }
        }
        public int Day {
            get { return day; }
            set { day = value; }
        }
    }
}
