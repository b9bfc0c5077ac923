/*
 * Runs an external archiver executable without a window to list, create, add to, delete from and
 * extract an archive file. Open must be called first: it records the archive path and loads the
 * member list. delItem and addItems refresh that list by calling Open again after each change, and
 * unpackItems uses it to move the extracted files.
 */
using System.Diagnostics;
using System;
using System.Collections;
using System.IO;

namespace GUI_for_Compiler
{
    class Armar
    {
        String patharmar = null;
        String patharch = null;
        /// <summary>
        /// Member names from the last Open, with trailing carriage returns removed; null until Open
        /// runs.
        /// </summary>
        ArrayList itemslist = null;

        public Armar(String path)
        {
            patharmar = path;
        }

        private static String Quote(String s)
        {
            // Quoting keeps a path that contains spaces as a single argument.
            return "\"" + s + "\"";
        }

        public void Open(String arch)
        {
            patharch = arch;
            String output;           
            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.CreateNoWindow = true; 
            // An existing file is listed with -t; otherwise the tool is run with -create, and
            // whatever that prints becomes the list.
            if(File.Exists(arch))
                process.StartInfo.Arguments = "-t " + Quote(arch);
            else
                process.StartInfo.Arguments = "-create " + Quote(arch);
            process.StartInfo.FileName = patharmar;
            process.Start();
            // Output is read to the end before WaitForExit, because waiting first could block if
            // the child fills the redirected pipe.
            output = process.StandardOutput.ReadToEnd();
            String[] items = output.Split('\n');
            process.WaitForExit();
            process.Dispose();

            if (itemslist == null)
                itemslist = new ArrayList();
            else
                itemslist.Clear();
            // The final piece is skipped because output ending in a newline leaves an empty one:
            // "a.o\r\nb.o\r\n" splits into "a.o\r", "b.o\r", "" and yields a.o and b.o.
            for (int i = 0; i < items.Length - 1; i++)
                itemslist.Add(items[i].TrimEnd('\r'));
        }

        /// <summary>
        /// Requires a prior Open; unlike getList, it does not check for a null list.
        /// </summary>
        public int getCountItems()
        {
            return itemslist.Count;
        }

        public Object[] getList()
        {
            if (itemslist == null)
                return null;
            return itemslist.ToArray();
        }

        public void delItem(int index)
        {
            // The index picks a name from the list of the last Open. A negative index, or no open
            // archive, returns without running the tool.
            if (patharch == null || patharmar == null || index < 0)
                return;
            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.Arguments = "-d " + Quote(patharch) + " " + Quote((String)itemslist[index]);
            process.StartInfo.FileName = patharmar;
            process.Start();
            process.WaitForExit();
            process.Dispose();
            Open(patharch);
        }

        public void addItems(String[] items)
        {
            if (patharch == null || patharmar == null)
                return;
            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            // All paths go into one run, each quoted separately: {"x.o","y.o"} gives -r "lib.a"
            // "x.o" "y.o".
            process.StartInfo.Arguments = "-r " + Quote(patharch) + " " + String.Join(" ", Array.ConvertAll(items, Quote));
            process.StartInfo.FileName = patharmar;
            process.Start();
            process.WaitForExit();
            process.Dispose();
            Open(patharch);
        }

        public void unpackItems(String path)
        {
            if (patharch == null || patharmar == null || String.IsNullOrEmpty(path))
                return;
            Process process = new Process();
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            // Extraction lands in the current working directory. Each member in the list is then
            // moved from there into path, so the list must match what was extracted.
            process.StartInfo.Arguments = "-x " + Quote(patharch) + " *";
            process.StartInfo.FileName = patharmar;
            process.Start();
            process.WaitForExit();
            process.Dispose();

            for (int i = 0; i < itemslist.Count; i++)
                File.Move(Environment.CurrentDirectory + @"\" + itemslist[i], path + @"\" + itemslist[i]);
        }
    }
}
