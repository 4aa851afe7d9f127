/*
 * Holds the invoice number, date, description and reference shown in the header; Date defaults to
 * DateTime.MinValue.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace ValraLin.NetCore.PDF.Models
{
    public class DocumentMetaData
    {
        public string Number { get; set; } = string.Empty;
        public DateTime Date { get; set; } = default;
        public string Name { get; set; } = string.Empty;
        public string Reference { get; set; } = string.Empty;
    }
}
