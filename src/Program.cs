/*
 * Parses the command-line arguments and calls static BtilUpdater operations, choosing first by
 * argument count and then by a case-insensitive first keyword; any combination that does not match
 * prints usage.
 */
using System;

namespace SetBTIL {
    class Program {

        static void Main(string[] args) {

            // Set before any dispatch, so every operation below runs with verbose output.
            BtilUpdater.verbose = true;
            if (args.Length == 1) {
                if (args[0].ToUpperInvariant().Equals("ARCHIVELEGACY")) {
                    BtilUpdater.ArchiveLegacy();
                }
                else if (args[0].ToUpperInvariant().Equals("ARCHIVEBMP")) {
                    BtilUpdater.ArchiveBmp();
                }
                else if (args[0].ToUpper().Equals("LEGACY") || args[0].ToUpper().Equals("BMP")) {
                    // For LEGACY or BMP, both archive steps run first, and then SetBTIL receives
                    // the argument in its original casing.
                    BtilUpdater.ArchiveLegacy();
                    BtilUpdater.ArchiveBmp();
                    BtilUpdater.SetBTIL(args[0]);
                } 
                else if (args[0].ToUpper().Equals("SHOW")) {
                    BtilUpdater.ShowAvailableBtils();
                }
                else {
                    BtilUpdater.Usage();
                    return;
                }
            }
            else if (args.Length == 2) {
                // SYNCHRONIZE takes exactly one more argument, passed unchanged to SynchronizeBmp.
                if (args[0].ToUpperInvariant().Equals("SYNCHRONIZE")) {
                    BtilUpdater.SynchronizeBmp(args[1]);
                }
                else {
                    BtilUpdater.Usage();
                    return;
                }
            }
            else if (args.Length == 3) {
                // With three arguments only the second is passed on: SETCURRENT x y calls
                // ArchiveCurrentBMP("x").
                if (args[0].ToUpper().Equals("SETCURRENT")) {
                    BtilUpdater.ArchiveCurrentBMP(args[1]);
                }
                else {
                    BtilUpdater.Usage();
                    return;
                }
            }
            else {
                BtilUpdater.Usage();
            }
        }
    }
}
