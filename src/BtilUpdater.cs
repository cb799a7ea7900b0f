/*
 * Manages folder snapshots under the working directory. Each public operation picks a source and a
 * target folder and calls Copy, which deletes the target and copies the source in its place. The
 * legacy and bmp folders can be archived or copied into current, and bmp can be refreshed from any
 * folder. The shared verbose flag only controls Copy's success message.
 */
using System;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace SetBTIL {
    static class BtilUpdater {

        public static bool verbose;

        public static void ArchiveLegacy() {
            // The timestamp goes down to seconds, so a second archive in the same second replaces
            // the first.
            Copy("legacy", "archive/legacy-" + DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        public static void ArchiveBmp() {
            Copy("bmp", "archive/bmp-" + DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        public static void SetBTIL(string name) {
            // The check ignores case, and any other name selects bmp.
            Copy(name.ToUpper().Equals("LEGACY") ? "legacy" : "bmp", "current");
        }

        public static void ShowAvailableBtils() {
            // The archive folder itself also appears in this top-level list.
            foreach (string folder in Directory.GetDirectories(".")) {
                Console.WriteLine(Path.GetFileName(folder));
            }
            if (Directory.Exists("archive")) {
                foreach (string folder in Directory.GetDirectories("archive")) {
                    Console.WriteLine("archive/" + Path.GetFileName(folder));
                }
            }
        }

        public static void SynchronizeBmp(string folder) {
            Copy(folder, "bmp");
        }

        public static void ArchiveCurrentBMP(string name) {
            Copy("bmp", "archive/" + name);
        }

        public static void Usage() {
            Console.WriteLine("Usage: SetBTIL LEGACY|BMP|SHOW|ARCHIVELEGACY|ARCHIVEBMP\n       SetBTIL SYNCHRONIZE <folder>\n       SetBTIL SETCURRENT <name> <x>");
        }

        // Replaces the target folder with a copy of the source folder.
        static void Copy(string source, string target) {
            if (!Directory.Exists(source)) {
                Console.WriteLine(source + " not found");
                return;
            }
            if (Directory.Exists(target)) {
                // The existence check above returns first, so a missing source leaves the target
                // untouched.
                Directory.Delete(target, true);
            }
            FileSystem.CopyDirectory(source, target);
            if (verbose) {
                Console.WriteLine("Copied " + source + " to " + target);
            }
        }
    }
}
