/*
 * Exposes the scenario's general data in StaticMode.General to a property grid; every property
 * reads and writes that object directly. The name is kept as code page 932 bytes too, 22 of them,
 * the width GeneralManager writes back.
 */
using System;
using System.Text;
using System.ComponentModel;
using Microsoft.VisualBasic;
using Nobu13.Mode;

namespace Nobu13.BLL.Pgd
{
    class PgdGeneral
    {
        [Category("00 全局"), DisplayName("01 剧本名称"), Description("11汉字以内")]
        public string ScenarioName
        {
            get { return StaticMode.General.ScenarioName; }
            set
            {
                StaticMode.General.ScenarioName = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] bytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932),
                                                Encoding.Unicode.GetBytes(StaticMode.General.ScenarioName));
                // Cut or zero-padded to the 22 bytes of the field, so the write stays inside it.
                StaticMode.General.ScenarioNameBytes = new byte[22];
                Array.Copy(bytes, StaticMode.General.ScenarioNameBytes, Math.Min(bytes.Length, 22));
            }
        }
        [Category("00 全局"), DisplayName("02 开始年")]
        public int BeginYear
        {
            get { return StaticMode.General.BeginYear; }
            set { StaticMode.General.BeginYear = value; }
        }
        [Category("00 全局"), DisplayName("03 开始月")]
        public int BeginMonth
        {
            get { return StaticMode.General.BeginMonth; }
            set { StaticMode.General.BeginMonth = value; }
        }
        [Category("00 全局"), DisplayName("04 开始日")]
        public int BeginDay
        {
            get { return StaticMode.General.BeginDay; }
            set { StaticMode.General.BeginDay = value; }
        }
        [Category("00 全局"), DisplayName("05 年")]
        public int Year
        {
            get { return StaticMode.General.Year; }
            set { StaticMode.General.Year = value; }
        }
        [Category("00 全局"), DisplayName("06 月")]
        public int Month
        {
            get { return StaticMode.General.Month; }
            set { StaticMode.General.Month = value; }
        }
        [Category("00 全局"), DisplayName("07 日")]
        public int Day
        {
            get { return StaticMode.General.Day; }
            set { StaticMode.General.Day = value; }
        }
    }
}
