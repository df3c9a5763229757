/*
 * Drives the connector from the command line the way the access system enrolls a finger. The text
 * of each file argument is queued in Hamster.Scans as one scan. It then connects, runs StartEnroll
 * for user 1 and finger 0, fetches new records and disconnects, printing each event raised along
 * the way.
 */
using System;
using System.IO;
using Kernel7x;

namespace SupremaUSBEnroll
{
    /**
     * Cadastra uma digital pelo leitor USB como o sistema de acesso faz: cada arquivo dado é uma leitura
     * posta no leitor substituto
     * */
    public class Program
    {
        public static void Main(string[] args)
        {
            SupremaUSBConnector.SupremaUSBConnector connector = new SupremaUSBConnector.SupremaUSBConnector("1", "Leitor USB", "", false, false, false,
                false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
            connector.OnConnectedDevice += (sender, idDevice) => Console.WriteLine("connected: device " + idDevice);
            connector.OnDisconnectedDevice += (sender, idDevice) => Console.WriteLine("disconnected: device " + idDevice);
            connector.OnFingerOnDevice += (sender, e) => Console.WriteLine("finger: device " + e.IdDevice);
            // Prints the first 8 bytes of the template as hex pairs such as 41-41; BitConverter
            // throws if the template holds fewer than 8 bytes.
            connector.OnEnrollFingerUSB += (sender, e) => Console.WriteLine("enroll: device " + e.IdDevice + ", template of " + e.Template.Length
                + " bytes, starting " + BitConverter.ToString(e.Template, 0, 8));
            connector.OnErrorConnectingDevice += (sender, e) => Console.WriteLine("error: device " + e.IdDevice + ", " + e.Error);

            // Scans must be queued before StartEnroll, because a capture only dequeues what is
            // already waiting in the static queue.
            foreach (string file in args)
            {
                Hamster.Scans.Enqueue(File.ReadAllText(file));
            }

            connector.ConnectCOM();
            Console.WriteLine("StartEnroll returned " + connector.StartEnroll(1, 0));
            connector.GetNewRecords();
            connector.Disconnect();
        }
    }
}
