using System;
namespace Tool.Models
{
    internal class ResponseMessage
    {
        public int Type { get; set; }

        public string Msg { get; set; }
    }
}
