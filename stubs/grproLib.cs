// Stand-in for grproLib, the report renderer and printer (not rebuilt). A template is plain text:
// a line "Parameter NAME" declares a parameter, a line "DetailGrid" a detail grid. Printing fires
// Initialize (FetchRecord too when the template has a detail grid), then writes each parameter
// as name=value to standard output.
using System;
using System.Collections.Generic;

namespace grproLib
{
    public enum GRPrintGenerateStyle { }

    public delegate void _IGridppReportEvents_InitializeEventHandler();
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();

    public interface IGRParameter
    {
        string AsString { get; set; }
    }

    public interface IGRField
    {
    }

    public interface IGRRecordset
    {
        void Append();
        void Post();
    }

    public interface IGRDetailGrid
    {
        IGRRecordset Recordset { get; }
    }

    public interface GridppReport
    {
        event _IGridppReportEvents_InitializeEventHandler Initialize;
        event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;
        IGRDetailGrid DetailGrid { get; }
        void LoadFromStr(string template);
        IGRParameter ParameterByName(string name);
        void Print(bool showPrintDialog);
        void PrintEx(GRPrintGenerateStyle style, bool showPrintDialog);
        void PrintPreview(bool showModal);
    }

    public class GridppReportClass : GridppReport, IGRDetailGrid, IGRRecordset
    {
        private class Parameter : IGRParameter
        {
            public string Name { get; set; }
            public string AsString { get; set; }
        }

        private readonly List<Parameter> parameters = new List<Parameter>();
        private bool hasDetailGrid;

        public event _IGridppReportEvents_InitializeEventHandler Initialize;
        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;

        public IGRDetailGrid DetailGrid { get { return hasDetailGrid ? this : null; } }
        public IGRRecordset Recordset { get { return this; } }
        /// <summary>
        /// Append and Post do nothing in this stub, so no detail records are kept; in Grid++Report
        /// they add a record to the detail recordset and commit its field values.
        /// </summary>
        public void Append() { }
        public void Post() { }

        public void LoadFromStr(string template)
        {
            parameters.Clear();
            hasDetailGrid = false;
            foreach (string line in template.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string text = line.Trim();
                if (text.StartsWith("Parameter "))
                {
                    parameters.Add(new Parameter { Name = text.Substring(10).Trim(), AsString = "" });
                }
                else if (text == "DetailGrid")
                {
                    hasDetailGrid = true;
                }
            }
        }

        public IGRParameter ParameterByName(string name)
        {
            return parameters.Find(p => p.Name == name);
        }

        /// <summary>
        /// The dialog and modal flags are ignored and nothing goes to a printer or preview window,
        /// unlike Grid++Report.
        /// </summary>
        public void Print(bool showPrintDialog) { Generate(); }
        public void PrintEx(GRPrintGenerateStyle style, bool showPrintDialog) { Generate(); }
        public void PrintPreview(bool showModal) { Generate(); }

        private void Generate()
        {
            Initialize?.Invoke();
            if (hasDetailGrid)
            {
                FetchRecord?.Invoke();
            }
            foreach (Parameter p in parameters)
            {
                Console.WriteLine(p.Name + "=" + p.AsString);
            }
        }
    }
}
