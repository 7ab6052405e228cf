// Example caller of 003's Update: checks for and downloads an update.
// Usage: UpdateCheckExample <baseApiUrl> <clientId> <productId> <currentVersion> <downloadFolder>
using FenviMex;
using System;

var update = new Update(int.Parse(args[1]), (modGlobal.ProductID)int.Parse(args[2]), args[4]);
Console.WriteLine("Update available: " + update.CheckUpdate(args[3], args[0]));
string filename = "";
bool downloaded = update.CheckAndDownloadUpdate(args[3], ref filename, args[0], args[4]);
Console.WriteLine(downloaded ? "Downloaded and verified: " + filename : "No update downloaded");
