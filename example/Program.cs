/*
 * Prints the hash of the first argument, or a notice when none is returned, then prints the hash
 * of the SystemConfig deserialized from the XML file named by the second argument.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using CommonLibrary.FileDefinitions;
using KryptoModule.Hash;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var calculator = new HashCalculator();
            Console.WriteLine(calculator.GetHashForAny(args[0]) ?? "An empty text has no hash.");
            using (FileStream file = File.OpenRead(args[1]))
            {
                var config = (SystemConfig)new XmlSerializer(typeof(SystemConfig)).Deserialize(file);
                Console.WriteLine(calculator.GetHashFor(config));
            }
        }
    }
}
