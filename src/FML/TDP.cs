/*
 * Declares a parameter sheet and a description but computes nothing: Run returns null for any
 * provider. The XML first lists a numeric N, from 4 to 10000000 in steps of 1. It then lists
 * string parameters, some with fixed item lists and others that point to named bundles. Only N has
 * a matching public field on the class, and the constructor does not set NotToUse.
 */
using System;
using obmeno.ui.chart;
using obmeno.ui.chart.GDIPlus;
using obmeno.ui.chart.DataProvider;
using obmeno.ui;
using System.Xml;
using obmeno.ui.chart.DataProvider.StockDat;
using lib.common;
using System.Windows.Forms;
using obmeno.common;

namespace FML
{
    public class TDP : obmeno.ui.chart.FormulaBase
    {
        /// <summary>
        /// Matches the N parameter, which the XML types as double with DecimalPlace 0 and IncValue
        /// 1.
        /// </summary>
        public double N;
        public TDP()
        {
            XmlDocument Doc = new XmlDocument();
            // Element and attribute names are valid XML, including the non-ASCII attribute on the
            // first Bundle element, so LoadXml parses the document; a malformed document would
            // make LoadXml throw an XmlException during construction. The CYCLES parameter has no
            // child elements, while the weight-factor parameter offers values 0, 1, -1, 2, 3 and
            // 4.
            Doc.LoadXml(@"<Parameters>
                <Parameter Name = ""N"" Type=""double"" Caption=""周期"" IsNumeric=""true"" Minimum=""4"" Maximum=""10000000"" DecimalPlace=""0"" IncValue=""1""/>
                <Parameter Name = ""CYCLES"" Caption=""周期"" Type=""string"" Style = ""彩图"">
                </Parameter>
                <Parameter Name = ""索引键(022003)"" Type=""string"" Caption=""索引键(022003)"" Style = ""彩图"">
                    <EnumSource>
                        <Item Value = ""022003"" Text=""22类-3"" />
                        <Item Value = ""022003J"" Text=""22类-3J"" />
                        <Item Value = ""022003H"" Text=""22类-3H"" />
                        <Item Value = ""022003I"" Text=""22类-3I"" />
                        <Item Value = ""022020"" Text=""22类-20"" />
                        <Item Value = ""022030A"" Text=""22类-30A"" />
                        <Item Value = ""022004L"" Text=""22类-4L"" />
                        <Item Value = ""022004U"" Text=""22类-4U"" />
                        <Item Value = ""022004O"" Text=""22类-4O"" />
                        <Item Value = ""022004C"" Text=""22类-4C"" />
                        <Item Value = ""022005P"" Text=""22类-5P"" />
                        <Item Value = ""022005"" Text=""22类-5"" />
                        <Item Value = ""022005N"" Text=""22类-5N"" />
                        <Item Value = ""022006"" Text=""22类-6"" />
                        <Item Value = ""022006F"" Text=""22类-6F"" />
                        <Item Value = ""022007"" Text=""22类-7"" />
                        <Item Value = ""022040A"" Text=""22类-40A"" />
                        <Item Value = ""022008"" Text=""22类-8"" />
                        <Item Value = ""022018"" Text=""22类-18"" />
                        <Item Value = ""022009J"" Text=""系统定义..."" />
                    </EnumSource>
                </Parameter>
                <Parameter Name = ""A类索引组件"" Type=""string"" Caption=""A类索引组件"" Style = ""彩图"">
                    <Bundle Name = ""IndexA类组件"" 类型=""index"" />
                </Parameter>
                <Parameter Name = ""加权方式"" Type=""string"" Caption=""加权方式"" Style = ""彩图"">
                    <Bundle Name = ""ClassIndexWeightWayOption"" />
                </Parameter>
                <Parameter Name = ""权重因子"" Type=""string"" Caption=""特定权重因子"">
                    <EnumSource>
                        <Item Value = ""0"" Text=""全部""/>
                        <Item Value = ""1"" Text=""前复权""/>
                        <Item Value = ""-1"" Text=""后复权""/>
                        <Item Value = ""2"" Text=""不复权""/>
                        <Item Value = ""3"" Text=""按总市值""/>
                        <Item Value = ""4"" Text=""按流通市值""/>
                    </EnumSource>
                </Parameter>        
                <Parameter Name = ""选股样本空间"" Type=""string"" Caption=""选股样本空间"">
                    <Bundle Name = ""ClassIndexWeightWayOption3"" />
                </Parameter>
                <Parameter Name = ""是否展宽到个股周期"" Type=""string"" Caption=""是否展宽到个股周期"" Style = ""彩图"">
                    <EnumSource>
                          <Item Value = ""0"" Text=""否""/>
                        <Item Value = ""1"" Text=""是"" />
                    </EnumSource>
                </Parameter>        
            </Parameters>");
            this.ParametersXMLDoc = Doc;
        }

        public override FormulaPackage Run(IDataProvider DP)
        {
            // Returns null instead of a package, whatever the provider holds.
            return null;
        }

        public override string LongName
        {
            get
            {
                return "";
            }
        }

        public override string Description
        {
            get
            {
                // The only member in this document whose Description is not empty.
                return "22类指数TDP计算公式";
            }
        }
    }
}
