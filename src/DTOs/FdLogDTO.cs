/*
 * Pairs a comment string, empty by default, with a timestamp value.
 */
using System;
namespace DorraFen.Core.DTOs
{
    public class FdLogDTO
    {
        public string eventcomments { get; set; } = "";
        public DateTime dtimestamp { get; set; }
    }
}
