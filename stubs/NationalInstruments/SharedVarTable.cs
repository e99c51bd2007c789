// Stand-in for NI's network-variable table behind the ChannelView: the machines whose shared variables it lists.
using System.Collections.Generic;

namespace NationalInstruments.NetworkVariable
{
    public class SharedVarTable
    {
        private readonly List<string> machines = new List<string>();

        public IList<string> Machines => machines.AsReadOnly();

        public void AddMachine(string name)
        {
            if (!machines.Contains(name))
            {
                machines.Add(name);
            }
        }

        public void RemoveMachine(string name)
        {
            machines.Remove(name);
        }
    }
}
