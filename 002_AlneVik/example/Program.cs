// Example of the AlneVik SDK: connects to an Evviren server, prints what it holds and waits for one heartbeat.
// Start: mono AlneVik.Example.exe <host> <port> <identifier>
using System;
using System.Windows.Threading;
using AlneVik;

class Program
{
    static int Main(string[] args)
    {
        using (EvvirenSession session = new EvvirenSession())
        {
            ConnectionMsg result = session.Connect(args[0], int.Parse(args[1]), args[2]);
            if (result != ConnectionMsg.Connected)
            {
                Console.WriteLine("Not connected: {0}", result);
                return 1;
            }
            Console.WriteLine("Connected to {0}", session.ServerVersion);
            foreach (IEvvirenUnit unit in session.UnitControl.GetAllUnits())
                Console.WriteLine(unit);
            foreach (IEvvirenDoor door in session.DoorControl.GetAllDoors())
                Console.WriteLine(door);
            foreach (IEvvirenAlarmGroup group in session.AlarmGroupControl.GetAllAlarmGroups())
                Console.WriteLine(group);
            foreach (IEvvirenControlChannel channel in session.ControlChannelControl.GetAllControlChannels())
                Console.WriteLine(channel);
            foreach (IEvvirenPerson person in session.PersonRegistry.GetPersons())
                Console.WriteLine("Person {0} ({1})", person, person.ExternalID);

            // events reach this thread through its dispatcher
            DispatcherFrame frame = new DispatcherFrame();
            session.OnHeartBeat += (sender, heartBeat) =>
            {
                Console.WriteLine("Heartbeat {0}", heartBeat.Date);
                frame.Continue = false;
            };
            Dispatcher.PushFrame(frame);
            session.Disconnect();
        }
        return 0;
    }
}
