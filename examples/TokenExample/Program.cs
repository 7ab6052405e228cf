// Example caller of 002: issues a token, reads it back, and prints the public service URL.
// Usage: TokenExample <clientNo> <clientPassword> <agentId> <agentPassword> <serviceType, e.g. POS>
using SOLRITRA.Tokenize.Connection;
using System;

var token = new Token();
int clientNo = int.Parse(args[0]), agentId = int.Parse(args[2]);
string sToken = token.GetToken(clientNo, args[1], agentId, args[3], false, false);
Console.WriteLine("Token: " + sToken);

var info = token.GetConnectionInfo(sToken);
foreach (var property in typeof(SOLRITRAConnectionInfo).GetProperties())
    Console.WriteLine(property.Name + " = " + property.GetValue(info));

var service = Enum.Parse<Token.PublicServiceType>(args[4]);
var publicInfo = token.GetPublicServiceConnectionInfo(clientNo, args[1], agentId, args[3], false, PublicConnectionEnvironment.Live, service, false);
Console.WriteLine("URL for " + service + ": " + publicInfo.WebserviceURL);
