using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalsaRio.DataObjects;

namespace DalsaRio.Utils
{
    /// <summary>
    /// Reads songs from the .txt files of other programs. Each song gets a new id.
    /// </summary>
    public static class ImportUtils
    {
        private static readonly String SLIDE_SEPARATOR = Environment.NewLine + "#" + Environment.NewLine;

        /// <summary>
        /// A version 3 song file: the first line is the name and title, the other lines are the
        /// lyrics as they stand (slides already split by lines holding "#").
        /// </summary>
        public static PWSong ImportFromPW3(String filePath)
        {
            String[] lines = readLines(filePath);
            String name = lines[0].Trim();
            String lyrics = String.Join(Environment.NewLine, lines.Skip(1));

            return new PWSong(Guid.NewGuid().ToString(), name, name, "", "", lyrics, "");
        }

        /// <summary>
        /// A SongSelect lyrics file: the title line, then blocks split by blank lines, each a
        /// section label and its lines (one slide), then the footer: "CCLI Song # N", the author
        /// line, the "©" copyright line, and the terms-of-use and licence lines that are dropped.
        /// </summary>
        public static PWSong ImportFromSongSelect(String filePath)
        {
            String[] lines = readLines(filePath);
            String title = lines[0].Trim();
            List<String> slides = new List<String>();
            List<String> block = new List<String>();

            int i = 1;
            for (; (i < lines.Length) && !lines[i].StartsWith("CCLI Song"); i++)
            {
                if (lines[i].Trim().Length > 0)
                {
                    block.Add(lines[i]);
                }
                else
                {
                    addSlide(slides, block);
                }
            }
            addSlide(slides, block);

            if (slides.Count == 0)
            {
                throw new InvalidDataException("No lyrics found in " + filePath);
            }

            String songNo = "";
            String author = "";
            String copyright = "";
            if (i < lines.Length)
            {
                songNo = lines[i].Substring(lines[i].IndexOf('#') + 1).Trim();
                author = (i + 1 < lines.Length) ? lines[i + 1].Trim() : "";
                copyright = lines.Skip(i + 2).Where(line => line.StartsWith("©")).Select(line => line.Trim()).FirstOrDefault() ?? "";
            }

            return new PWSong(Guid.NewGuid().ToString(), title, title, author, songNo, String.Join(SLIDE_SEPARATOR, slides), copyright);
        }

        /// <summary>
        /// A block's first line is its section label; the rest is one slide.
        /// </summary>
        private static void addSlide(List<String> slides, List<String> block)
        {
            if (block.Count > 1)
            {
                slides.Add(String.Join(Environment.NewLine, block.Skip(1)));
            }
            block.Clear();
        }

        private static String[] readLines(String filePath)
        {
            String[] lines = File.ReadAllLines(filePath);
            if ((lines.Length == 0) || (lines[0].Trim().Length == 0))
            {
                throw new InvalidDataException("No song title found in " + filePath);
            }
            return lines;
        }
    }
}
