using System;
using System.IO;
using Automation.Core.BaseXML;
using Automation.Core.Security;
using Rules;

namespace Automation.Core.Example
{
    internal static class Program
    {
        private static void Main()
        {
            string cipher = SecurityManager.Encrypt("Hello, task file");
            Console.WriteLine("Encrypted: " + cipher);
            Console.WriteLine("Decrypted: " + SecurityManager.Decrypt(cipher));

            XMLMap.Catalogue.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.xml"));
            RuleSet rules = new RuleSet();
            string result = rules.LoadRules(XMLMap.Catalogue.DocumentElement);
            Console.WriteLine("Catalogue load: " + (result.Length == 0 ? "loaded" : result));
        }
    }
}
