/*
 * Holds connection and test-setup settings as plain get/set properties over private fields, with
 * no checks on assigned values. The constructor fills in a default target address and port, two
 * interfaces, index zero and zero totals. The FPGA controller count, ECU count and monitoring flag
 * keep the language defaults of zero and false.
 */
using System.Net;
using FlexrRayAnalyzer;

namespace FlexrRayAnalyzer
{
    public class Configuration
    {
        IPAddress _targetIP;
        int _targetPort;

        int _numFpgaControllers;
        int _numECUs;
        int _numInterfaces;
        int _selectedForTestingIndex;
        int _staticTotal;
        int _dynamicTotal;

        bool _monitoringActive;


        public IPAddress targetIP
        {
            get { return _targetIP; }
            set { _targetIP = value; }
        }
        public int targetPort
        {
            get { return _targetPort; }
            set { _targetPort = value; }
        }
        public int numFpgaControllers
        {
            get { return _numFpgaControllers; }
            set { _numFpgaControllers = value; }
        }
        public int numECUs
        {
            get { return _numECUs; }
            set { _numECUs = value; }
        }
        public int numInterfaces
        {
            get { return _numInterfaces; }
            set { _numInterfaces = value; }
        }
        public int selectedForTestingIndex
        {
            get { return _selectedForTestingIndex; }
            set { _selectedForTestingIndex = value; }
        }
        public int staticTotal
        {
            get { return _staticTotal; }
            set { _staticTotal = value; }
        }
        public int dynamicTotal
        {
            get { return _dynamicTotal; }
            set { _dynamicTotal = value; }
        }
        public bool monitoringActive
        {
            get { return _monitoringActive; }
            set { _monitoringActive = value; }
        }
        


        //Constructor, sets the default configuration.

        public Configuration()
        {
            // The address is parsed from fixed text, so any change to it must stay a valid IP
            // literal, or IPAddress.Parse throws a FormatException when a Configuration is
            // constructed.
            targetIP = IPAddress.Parse("192.168.0.165");
            targetPort = 40001;
            selectedForTestingIndex = 0;
            numInterfaces = 2;
            // Both totals start at zero and are changed only through their setters.
            staticTotal = 0;
            dynamicTotal = 0;
            
        }
    }
}
