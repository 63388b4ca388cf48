using System;
using System.Collections.Generic;

namespace Installer.BLL
{
    /// <summary>
    /// Pairs hold regex-based file names and regex-based file types.
    /// </summary>
    class RUSTable
    {
        private List<Tuple<string, string>> RUMFiles; //Set of all Regex based filenames / Regex based file types

        public RUSTable()
        {
            RUMFiles = new List<Tuple<string, string>>();
            RUMFiles.Add(new Tuple<string, string>("","")); //Dummy
        }
    }
}
