namespace Valvovio.Mips.Xml.Editor.SearchLogs
{
    using System;

    internal class ComboSearchItem
    {
        public ComboSearchItem(DateTime date, int counts, string path)
        {
            this.Date = date;
            this.Counts = counts;
            this.Path = path;
        }

        public int Counts { get; set; }

        public DateTime Date { get; set; }

        public string Path { get; set; }

        public override string ToString()
        {
            return string.Format("{0} ({1,3}x) '{2}' ", this.Date.ToString("dd-MM-yyyy"), this.Counts, this.Path);
        }
    }
}
