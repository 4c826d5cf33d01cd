/*
 * Carries one received reply: its command byte and its payload bytes.
 */
using System;

namespace FlexrRayAnalyzer
{
    public class Command : EventArgs
    {
        public byte command;
        public byte[] data;

        public Command(int size)
        {
            data = new byte[size];
        }
    }
}
