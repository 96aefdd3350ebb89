/*
 * Plain data classes for display styles, with no behavior beyond property access. StyleBase holds
 * an ID, name, description and LanguageMap string. StyleModel pairs a ZALVITRAStyleModel with an
 * FRSStyleModel. ZALVITRAStyleModel extends StyleBase with six workspace, chart and board styling
 * strings whose getters turn null into an empty string.
 */
using System;
using System.Runtime.InteropServices;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.Host
{
    public class StyleBase
    {
        /// <summary>
        /// A Guid left unset reads as Guid.Empty.
        /// </summary>
        public Guid StyleID { get; set; }

        public string StyleName { get; set; }

        public string Description { get; set; }

        public string LanguageMap { get; set; }
    }
    public class StyleModel
    {
        public ZALVITRAStyleModel ZALVITRAStyle { get; set; }
        public FRSStyleModel FRSStyle { get; set; }
    }
    public class ZALVITRAStyleModel : StyleBase
    {
        /// <summary>
        /// These fields may hold null; only the property getters below map null to string.Empty.
        /// </summary>
        private string _WorkspaceTitleBackground;
        private string _WorkspaceTitleForeground;
        private string _ChartTitleBackground;
        private string _ChartBorder;
        private string _BoardTitleBackground;
        private string _BoardTitleForeground;

        public string WorkspaceTitleBackground
        {
            get
            {
                // A value never set, or set to null, reads back as an empty string, so callers can
                // concatenate or compare without a null check. All six properties follow this
                // rule.
                return _WorkspaceTitleBackground ?? string.Empty;
            }
            set
            {
                _WorkspaceTitleBackground = value;
            }
        }

        public string WorkspaceTitleForeground
        {
            get
            {
                return _WorkspaceTitleForeground ?? string.Empty;
            }
            set
            {
                _WorkspaceTitleForeground = value;
            }
        }

        public string ChartTitleBackground
        {
            get
            {
                return _ChartTitleBackground ?? string.Empty;
            }
            set
            {
                _ChartTitleBackground = value;
            }
        }

        public string ChartBorder
        {
            get
            {
                return _ChartBorder ?? string.Empty;
            }
            set
            {
                _ChartBorder = value;
            }
        }

        public string BoardTitleBackground
        {
            get
            {
                return _BoardTitleBackground ?? string.Empty;
            }
            set
            {
                _BoardTitleBackground = value;
            }
        }

        public string BoardTitleForeground
        {
            get
            {
                return _BoardTitleForeground ?? string.Empty;
            }
            set
            {
                _BoardTitleForeground = value;
            }
        }
    }
}
