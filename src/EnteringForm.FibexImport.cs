/*
 * Imports a FlexRay network description in XML and replaces the previously loaded configuration in
 * the form, the database tables and the tree view. Once a file is picked, the Signals, Frames and
 * ECUs tables and their tree branches are emptied. Cluster timing values are then copied into text
 * boxes, one ECUs row is written per ECU, one Signals row per signal occurrence in a frame, and
 * one Frames row per distinct scheduled timing that an ECU sends. References are resolved by
 * searching the whole document for the element whose ID attribute matches. Any failure stops the
 * import with a message box, and only a complete run fires the loadFibex state event.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;


namespace FlexrRayAnalyzer
{
    public partial class EnteringForm : Form
    {
        /// <summary>
        /// Handler for loading a network description file. Once a file is chosen it wipes the
        /// database tables, the tree and the ECU mapping combo boxes, then parses the file.
        /// Cancelling the dialog leaves the loaded configuration as it was.
        /// </summary>
        private void loadFibexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The filter lists only .xml files. The chosen path is not read until doc.Load further
            // down, which runs after the database and the tree have already been wiped.
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XML Files (*.xml)|*.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The same connection object serves every command in the import. Each later insert
                // opens it just before its own ExecuteNonQuery and closes it just after, and the
                // finally block at the end closes it once more.
                SqlConnection con = new SqlConnection(Properties.Settings.Default.FlexRayDBConnectionString);
                con.Open();
                SqlCommand cmd;
            
            
                // The three deletes run before the file is loaded or checked. A file that cannot
                // be read or parsed therefore still leaves these tables empty, or holding only the
                // rows inserted before the failure.
                String s = "DELETE FROM Signals";
                cmd = new SqlCommand(s, con);
                cmd.ExecuteNonQuery();
                s = "DELETE FROM Frames";
                cmd = new SqlCommand(s, con);
                cmd.ExecuteNonQuery();
                s = "DELETE FROM ECUs";
                cmd = new SqlCommand(s, con);
                cmd.ExecuteNonQuery();
                con.Close();
                // The top-level tree nodes are looked up by key, so nodes keyed "Frames",
                // "Signals" and "ECUs" must already exist. Their children are removed here so that
                // the rebuilt lists never mix with a previous import.
                treeView1.Nodes["Frames"].Nodes.Clear();
                treeView1.Nodes["Signals"].Nodes.Clear();
                treeView1.Nodes["ECUs"].Nodes.Clear();
                // "None" is put back as item 0 in both mapping boxes, and ECU names are appended
                // after it in document order. An ECU with row Id n therefore sits at combo index n
                // + 1: the first ECU, Id 0, is at index 1.
                comboBoxFPGAECUMapping.Items.Clear();
                comboBoxFPGAECUMapping.Items.Add("None");
                comboBoxFPGAECUMapping.SelectedIndex = 0;
                comboBoxMCUECUMapping.Items.Clear();
                comboBoxMCUECUMapping.Items.Add("None");
                comboBoxMCUECUMapping.SelectedIndex = 0;

                // Load is inside the try block. A missing file or malformed XML ends in the last
                // catch block with its generic message, rather than in one of the specific
                // handlers.
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(openFileDialog1.FileName);

                    // These locals are shared by all the sections below. node and frameChild are
                    // cursors moved step by step down the XML. count first holds the number of
                    // ECUs and later each signal's bit length. bitPosition carries a signal's
                    // start bit from where it is parsed to where it is inserted.
                    XmlNodeList nodeList;
                    XmlNode node;
                    XmlNode frameChild;
                    TreeNode tNode;
                    int signalID = 0;
                    int bitPosition = 0;
                    int count;

                    //Check if fibex really has all the necessary values. When it does, reset the comboBoxBitRate to default
                    if (doc.GetElementsByTagName("flexray:MACRO-PER-CYCLE")[0] != null)
                    {
                        // GetElementsByTagName matches the qualified name, prefix included, so the
                        // file must use exactly the "flexray:" prefix. The XmlNodeList indexer
                        // returns null when nothing matched, which is what the check above tests.
                        // Only the first match in document order is used, even if the tag occurs
                        // several times. The text is copied raw, with no numeric check.
                        textBoxMacroPerCycle.Text = doc.GetElementsByTagName("flexray:MACRO-PER-CYCLE")[0].InnerText;
                    }
                    else
                    {
                        // Every cluster parameter from here down to WAKE-UP-SYMBOL-TX-LOW is
                        // mandatory. The first missing one throws and aborts the import. Boxes
                        // filled before it keep the new file's values, and the boxes after it keep
                        // whatever they held before.
                        throw new FibexParseException("Error while parsing MACRO-PER-CYCLE");
                    }
                    // The bit rate is reset to its first entry only after MACRO-PER-CYCLE was
                    // found. A file lacking that tag throws first and leaves the previous bit-rate
                    // selection in place.
                    comboBoxBitRate.SelectedIndex = 0;
                    if (doc.GetElementsByTagName("flexray:MACROTICK")[0] != null)
                    {
                        textBoxMacrotick.Text = doc.GetElementsByTagName("flexray:MACROTICK")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing MACROTICK");
                    }
                    if (doc.GetElementsByTagName("flexray:ACTION-POINT-OFFSET")[0] != null)
                    {
                        textBoxActionPointOffset.Text = doc.GetElementsByTagName("flexray:ACTION-POINT-OFFSET")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing ACTION-POINT-OFFSET");
                    }
                    if (doc.GetElementsByTagName("flexray:T-S-S-TRANSMITTER")[0] != null)
                    {
                        textBoxTSSTransmitter.Text = doc.GetElementsByTagName("flexray:T-S-S-TRANSMITTER")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing T-S-S-TRANSMITTER");
                    }
                    if (doc.GetElementsByTagName("flexray:MAX-WITHOUT-CLOCK-CORRECTION-PASSIVE")[0] != null)
                    {
                        textBoxMaxWithoutPassive.Text = doc.GetElementsByTagName("flexray:MAX-WITHOUT-CLOCK-CORRECTION-PASSIVE")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing MAX-WITHOUT-CLOCK-CORRECTION-PASSIVE");
                    }
                    if (doc.GetElementsByTagName("flexray:MAX-WITHOUT-CLOCK-CORRECTION-FATAL")[0] != null)
                    {
                        textBoxMaxWithoutFatal.Text = doc.GetElementsByTagName("flexray:MAX-WITHOUT-CLOCK-CORRECTION-FATAL")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing MAX-WITHOUT-CLOCK-CORRECTION-FATAL");
                    }
                    if (doc.GetElementsByTagName("flexray:SYNC-NODE-MAX")[0] != null)
                    {
                        textBoxSyncNodeMax.Text = doc.GetElementsByTagName("flexray:SYNC-NODE-MAX")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing SYNC-NODE-MAX");
                    }
                    if (doc.GetElementsByTagName("flexray:NETWORK-MANAGEMENT-VECTOR-LENGTH")[0] != null)
                    {
                        textBoxNetworkManagement.Text = doc.GetElementsByTagName("flexray:NETWORK-MANAGEMENT-VECTOR-LENGTH")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing NETWORK-MANAGEMENT-VECTOR-LENGTH");
                    }
                    if (doc.GetElementsByTagName("flexray:OFFSET-CORRECTION-START")[0] != null)
                    {
                        textBoxOffsetCorrectionStart.Text = doc.GetElementsByTagName("flexray:OFFSET-CORRECTION-START")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing OFFSET-CORRECTION-START");
                    }
                    if (doc.GetElementsByTagName("flexray:STATIC-SLOT")[0] != null)
                    {
                        textBoxStaticSlot.Text = doc.GetElementsByTagName("flexray:STATIC-SLOT")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing STATIC-SLOT");
                    }
                    if (doc.GetElementsByTagName("flexray:NUMBER-OF-STATIC-SLOTS")[0] != null)
                    {
                        textBoxNumberOfStaticSlots.Text = doc.GetElementsByTagName("flexray:NUMBER-OF-STATIC-SLOTS")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing NUMBER-OF-STATIC-SLOTS");
                    }
                    if (doc.GetElementsByTagName("flexray:PAYLOAD-LENGTH-STATIC")[0] != null)
                    {
                        textBoxPayloadLengthStatic.Text = doc.GetElementsByTagName("flexray:PAYLOAD-LENGTH-STATIC")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing PAYLOAD-LENGTH-STATIC");
                    }
                    if (doc.GetElementsByTagName("flexray:MINISLOT")[0] != null)
                    {
                        textBoxMinislot.Text = doc.GetElementsByTagName("flexray:MINISLOT")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing MINISLOT");
                    }
                    if (doc.GetElementsByTagName("flexray:NUMBER-OF-MINISLOTS")[0] != null)
                    {
                        textBoxNumberOfMinislots.Text = doc.GetElementsByTagName("flexray:NUMBER-OF-MINISLOTS")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing NUMBER-OF-MINISLOTS");
                    }
                    if (doc.GetElementsByTagName("flexray:MINISLOT-ACTION-POINT-OFFSET")[0] != null)
                    {
                        textBoxMinislotActionPointOffset.Text = doc.GetElementsByTagName("flexray:MINISLOT-ACTION-POINT-OFFSET")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing MINISLOT-ACTION-POINT-OFFSET");
                    }
                    if (doc.GetElementsByTagName("flexray:DYNAMIC-SLOT-IDLE-PHASE")[0] != null)
                    {
                        textBoxDynamicSlotIdlePhase.Text = doc.GetElementsByTagName("flexray:DYNAMIC-SLOT-IDLE-PHASE")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing DYNAMIC-SLOT-IDLE-PHASE");
                    }
                    if (doc.GetElementsByTagName("flexray:SYMBOL-WINDOW")[0] != null)
                    {
                        textBoxSymbolWindow.Text = doc.GetElementsByTagName("flexray:SYMBOL-WINDOW")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing SYMBOL-WINDOW");
                    }
                    if (doc.GetElementsByTagName("flexray:N-I-T")[0] != null)
                    {
                        textBoxNIT.Text = doc.GetElementsByTagName("flexray:N-I-T")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing N-I-T");
                    }
                    // calculateDerivedMCUValue runs at this point. The boxes from MACRO-PER-CYCLE
                    // to N-I-T already hold the new file's text, but the cold-start and wake-up
                    // boxes below still show their previous contents when it is called.
                    calculateDerivedMCUValue();
                    if (doc.GetElementsByTagName("flexray:COLD-START-ATTEMPTS")[0] != null)
                    {
                        textBoxColdstartAttempts.Text = doc.GetElementsByTagName("flexray:COLD-START-ATTEMPTS")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing COLD-START-ATTEMPTS");
                    }
                    if (doc.GetElementsByTagName("flexray:LISTEN-NOISE")[0] != null)
                    {
                        textBoxListenNoise.Text = doc.GetElementsByTagName("flexray:LISTEN-NOISE")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing LISTEN-NOISE");
                    }
                    if (doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-RX-IDLE")[0] != null)
                    {
                        textBoxWakeupSymbolRxIdle.Text = doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-RX-IDLE")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing WAKE-UP-SYMBOL-RX-IDLE");
                    }
                    if (doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-RX-LOW")[0] != null)
                    {
                        textBoxWakeupSymbolRxLow.Text = doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-RX-LOW")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing WAKE-UP-SYMBOL-RX-LOW");
                    }
                    if (doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-RX-WINDOW")[0] != null)
                    {
                        textBoxWakeupSymbolRxWindow.Text = doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-RX-WINDOW")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing WAKE-UP-SYMBOL-RX-WINDOW");
                    }
                    if (doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-TX-IDLE")[0] != null)
                    {
                        textBoxWakeupSymbolTxIdle.Text = doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-TX-IDLE")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing WAKE-UP-SYMBOL-TX-IDLE");
                    }
                    if (doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-TX-LOW")[0] != null)
                    {
                        textBoxWakeupSymbolTxLow.Text = doc.GetElementsByTagName("flexray:WAKE-UP-SYMBOL-TX-LOW")[0].InnerText;
                    }
                    else
                    {
                        throw new FibexParseException("Error while parsing WAKE-UP-SYMBOL-TX-LOW");
                    }

                    // fx:ECU elements are counted wherever they appear in the document.
                    // config.numECUs receives that total before any ECU is parsed, so it keeps the
                    // count even if parsing of a later ECU fails.
                    nodeList = doc.GetElementsByTagName("fx:ECU");
                    count = nodeList.Count;
                    config.numECUs = count;
                    String insertQuery = @"INSERT INTO ECUs (Id,pMicroPerCycle,pAllowPassiveToActive,pdListenTimeout,
                                                pWakeupPattern,pMicroInitialOffsetA,pMicroInitialOffsetB,pMacroInitialOffsetA,
                                                pMacroInitialOffsetB,pOffsetCorrectionOut,pRateCorrectionOut,pExternOffsetCorrection,
                                                pExternRateCorrection,pClusterDriftDamping,pDecodingCorrection,pdAcceptedStartupRange,
                                                pdMaxDrift,pDelayCompensationA,pDelayCompensationB,pLatestTx) 
                                                VALUES (@Id,@pMicroPerCycle,@pAllowPassiveToActive,@pdListenTimeout,
                                                @pWakeupPattern,@pMicroInitialOffsetA,@pMicroInitialOffsetB,@pMacroInitialOffsetA,
                                                @pMacroInitialOffsetB,@pOffsetCorrectionOut,@pRateCorrectionOut,@pExternOffsetCorrection,
                                                @pExternRateCorrection,@pClusterDriftDamping,@pDecodingCorrection,@pdAcceptedStartupRange,
                                                @pdMaxDrift,@pDelayCompensationA,@pDelayCompensationB,@pLatestTx)";
                    // One parameterised command is reused for every ECU. Its parameter collection
                    // is cleared and rebuilt for each row, so no value carries over from the
                    // previous ECU.
                    cmd = new SqlCommand(insertQuery, con);
                    // rowID holds the ECU row Id here, counting from 0. Later it is reset and
                    // reused for the Frame Ids.
                    int rowID = 0;

                    foreach (XmlNode ecuNode in nodeList)
                    {
                        // If an ECU lacks SHORT-NAME, node is null and reading InnerText throws a
                        // NullReferenceException, which the matching catch block reports. The same
                        // name text goes into the tree and into both mapping combo boxes, keeping
                        // the three lists in the same order.
                        node = ecuNode.SelectSingleNode("*[name()='ho:SHORT-NAME']");
                        TreeNode ecuNodeParent = new TreeNode(node.InnerText);
                        // ECU tree nodes get no Name, so unlike the signal and frame nodes they
                        // cannot be found by key, and two ECUs with the same short name both
                        // appear.
                        ecuNodeParent.ImageKey = "ECU.ico";
                        ecuNodeParent.SelectedImageKey = "ECU.ico";
                        
                        treeView1.Nodes["ECUs"].Nodes.Add(ecuNodeParent);
                        comboBoxMCUECUMapping.Items.Add(node.InnerText);
                        comboBoxFPGAECUMapping.Items.Add(node.InnerText);
                        // Only the first CONTROLLER under the first CONTROLLERS element is read.
                        // If an ECU has several controllers, only that first one's values reach
                        // its row.
                        node = ecuNode.SelectSingleNode("*[name()='fx:CONTROLLERS']");
                        node = node.SelectSingleNode("*[name()='fx:CONTROLLER']");
                        //Update ECU table with important parameters
                        cmd.Parameters.Clear();
                            
                        // Row Ids follow the order of fx:ECU elements in the document, starting at
                        // 0. This is the same order used for the combo box entries.
                        cmd.Parameters.Add("@Id", SqlDbType.Int).Value = rowID++;
                        // Each column value comes from parseNodeForInt on the controller node. The
                        // selector matches a child element by its qualified name through name(),
                        // so the "flexray:" prefix must match exactly, as it must for the cluster
                        // tags above.
                        cmd.Parameters.Add("@pMicroPerCycle", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:MICRO-PER-CYCLE']");
                        cmd.Parameters.Add("@pAllowPassiveToActive", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:ALLOW-PASSIVE-TO-ACTIVE']");
                        cmd.Parameters.Add("@pdListenTimeout", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:LISTEN-TIMEOUT']");
                        cmd.Parameters.Add("@pWakeupPattern", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:WAKE-UP-PATTERN']");
                        cmd.Parameters.Add("@pMicroInitialOffsetA", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:MICRO-INITIAL-OFFSET-A']");
                        cmd.Parameters.Add("@pMicroInitialOffsetB", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:MICRO-INITIAL-OFFSET-B']");
                        cmd.Parameters.Add("@pMacroInitialOffsetA", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:MACRO-INITIAL-OFFSET-A']");
                        cmd.Parameters.Add("@pMacroInitialOffsetB", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:MACRO-INITIAL-OFFSET-B']");
                        cmd.Parameters.Add("@pOffsetCorrectionOut", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:OFFSET-CORRECTION-OUT']");
                        cmd.Parameters.Add("@pRateCorrectionOut", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:RATE-CORRECTION-OUT']");
                        cmd.Parameters.Add("@pExternOffsetCorrection", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:EXTERN-OFFSET-CORRECTION']");
                        cmd.Parameters.Add("@pExternRateCorrection", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:EXTERN-RATE-CORRECTION']");
                        cmd.Parameters.Add("@pClusterDriftDamping", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:CLUSTER-DRIFT-DAMPING']");
                        cmd.Parameters.Add("@pDecodingCorrection", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:DECODING-CORRECTION']");
                        cmd.Parameters.Add("@pdAcceptedStartupRange", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:ACCEPTED-STARTUP-RANGE']");
                        cmd.Parameters.Add("@pdMaxDrift", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:MAX-DRIFT']");
                        cmd.Parameters.Add("@pDelayCompensationA", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:DELAY-COMPENSATION-A']");
                        cmd.Parameters.Add("@pDelayCompensationB", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:DELAY-COMPENSATION-B']");
                        cmd.Parameters.Add("@pLatestTx", SqlDbType.Int).Value = parseNodeForInt(node, "*[name()='flexray:LATEST-TX']");
                            
                        // The connection is open only around this one insert. If ExecuteNonQuery
                        // throws, control jumps to a catch block and the finally block closes the
                        // connection. Rows already written for earlier ECUs stay in the table.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    //Show the user the importand FlexRay parameters they have to fill in manually:
                    textBoxECUAllowPassiveToActive.BackColor = System.Drawing.Color.Yellow;
                    // Only the background colour of these four boxes changes here. Their text is
                    // left as it was.
                    textBoxECUListenTimeout.BackColor = System.Drawing.Color.Yellow;
                    textBoxECUMicroInitialOffsetA.BackColor = System.Drawing.Color.Yellow;
                    textBoxECUMicroInitialOffsetB.BackColor = System.Drawing.Color.Yellow;

                    //Parsing for Signals
                    XmlNodeList signalNodeList = doc.GetElementsByTagName("fx:SIGNAL");
                    // Signals are parsed only when the file has at least one fx:SIGNAL and at
                    // least one fx:FRAME element. Otherwise the Signals table stays empty and the
                    // Frames section below still runs.
                    if (signalNodeList.Count != 0)
                    {
                        XmlNodeList frameNodeList = doc.GetElementsByTagName("fx:FRAME");
                        if (frameNodeList.Count != 0)
                        {
                            // The layout is decided once for the whole document. If any fx:PDU
                            // element exists anywhere, every frame is read through its PDU
                            // instances. If none exists, signal instances are read directly under
                            // each frame.
                            XmlNodeList pduNodeList = doc.GetElementsByTagName("fx:PDU");
                            //Insert Signal Query
                            insertQuery = @"INSERT INTO Signals (Id,ShortName,FrameName,BitLength,BitPosition,Coding) 
                                                        VALUES (@Id,@ShortName,@FrameName,@BitLength,@BitPosition,@Coding)";
                            cmd = new SqlCommand(insertQuery, con);
                            // signalID starts at 0 and counts every inserted Signals row across
                            // all frames. It becomes the row Id, so Ids are consecutive in the
                            // order rows are inserted.
                            signalID = 0;
                            if (pduNodeList.Count == 0)
                            {
                                foreach (XmlNode frameNodeRoot in frameNodeList)
                                {
                                    // The path is frame, then SIGNAL-INSTANCES, then each
                                    // SIGNAL-INSTANCE. A frame with no SIGNAL-INSTANCES child
                                    // leaves frameChild null, and the SelectNodes call throws,
                                    // ending the import through the NullReferenceException
                                    // handler.
                                    frameChild = frameNodeRoot.SelectSingleNode("*[name()='ho:SHORT-NAME']");
                                    String frameName = frameChild.InnerText;
                                    frameChild = frameNodeRoot.SelectSingleNode("*[name()='fx:SIGNAL-INSTANCES']");
                                    XmlNodeList signalInstanceList = frameChild.SelectNodes("*[name()='fx:SIGNAL-INSTANCE']");
                                    foreach (XmlNode signalInstance in signalInstanceList)
                                    {
                                        //Parse signal instance for bitposition
                                        node = signalInstance.SelectSingleNode("*[name()='fx:BIT-POSITION']");
                                        // The bit position is read from the instance before the
                                        // signal is resolved. For a group, this value is the start
                                        // of the first member, and later members are offset from
                                        // it. Text that is not an integer aborts the import.
                                        if (int.TryParse(node.InnerText, out bitPosition) == false)
                                        {
                                            throw new FibexParseException("Error while parsing Signal Bit Position");
                                        }
                                        //Parse signal instance for signal name
                                        node = signalInstance.SelectSingleNode("*[name()='fx:SIGNAL-REF']");
                                        List<XmlNode> signalNodes = new List<XmlNode>();
                                        // An instance refers either to one signal through
                                        // SIGNAL-REF or, when that is absent, to a signal group
                                        // through SIGNAL-GROUP-REF. If neither exists, node stays
                                        // null and the next line throws.
                                        if(node == null)
                                        {
                                            node = signalInstance.SelectSingleNode("*[name()='fx:SIGNAL-GROUP-REF']");
                                            // Attributes[0] takes the first attribute of the ref
                                            // element as the target ID, whatever that attribute is
                                            // called. The XPath then returns the first element
                                            // anywhere in the document whose ID attribute equals
                                            // it.
                                            String ID = node.Attributes[0].InnerText;
                                            String xpath2 = String.Format("//*[@ID='{0}']", ID);
                                            node = doc.SelectSingleNode(xpath2);
                                            // The group element must contain ORDERED-SIGNALS. If
                                            // it is missing, the next SelectNodes call throws and
                                            // the import stops.
                                            node = node.SelectSingleNode("*[name()='fx:ORDERED-SIGNALS']");
                                            XmlNodeList orderedSignalList = node.SelectNodes("*[name()='fx:ORDERED-SIGNAL']");
                                            // Every ordered signal of the group is collected and
                                            // recorded below, in group order. An empty group
                                            // records no signal.
                                            foreach(XmlNode orderedSignal in orderedSignalList)
                                            {
                                                node = orderedSignal.SelectSingleNode("*[name()='fx:SIGNAL-REF']");
                                                String orderedSignalID = node.Attributes[0].InnerText;
                                                String xpath3 = String.Format("//*[@ID='{0}']", orderedSignalID);
                                                signalNodes.Add(doc.SelectSingleNode(xpath3));
                                            }
                                        }
                                        else
                                        {
                                            // A plain signal reference gives a one-element list.
                                            // The loop below then records exactly one row, at this
                                            // instance's bit position.
                                            String ID = node.Attributes[0].InnerText;
                                            String xpath2 = String.Format("//*[@ID='{0}']", ID);
                                            signalNodes.Add(doc.SelectSingleNode(xpath2));
                                        }  
                                        // Worked example: a group instance at bit 8 whose members
                                        // are 4 and 12 bits long stores rows at positions 8 and
                                        // 12. bitPosition ends at 24, and the next instance
                                        // overwrites it with its own parsed value.
                                        foreach (XmlNode signalNode in signalNodes)
                                        {
                                            node = signalNode;
                                            // If a reference ID matched no element, signalNode is
                                            // null and this access throws a
                                            // NullReferenceException, which the corresponding
                                            // catch block reports.
                                            String signalName = node.SelectSingleNode("*[name()='ho:SHORT-NAME']").InnerText;
                                            //Parse signal for length
                                            //First get the signal-type-ref ID
                                            String codingID = node.SelectSingleNode("*[name()='fx:CODING-REF']").Attributes[0].InnerText;
                                            //Get the signal type node and its child ho:CODED-TYPE:
                                            String xpath = String.Format("//*[@ID='{0}']", codingID);
                                            // The coding element supplies two values. Its
                                            // SHORT-NAME is stored as the Coding column, and its
                                            // CODED-TYPE/BIT-LENGTH is parsed into count as the
                                            // signal's length in bits.
                                            node = doc.SelectSingleNode(xpath);
                                            String codingName = node.SelectSingleNode("*[name()='ho:SHORT-NAME']").InnerText;
                                            node = node.SelectSingleNode("*[name()='ho:CODED-TYPE']")
                                                    .SelectSingleNode("*[name()='ho:BIT-LENGTH']");
                                            // From here on, count holds the signal's bit length.
                                            // The ECU total it held earlier has already been
                                            // stored in config.numECUs.
                                            if (int.TryParse(node.InnerText,out count) == false)
                                            {
                                                throw new FibexParseException("Error while parsing Signal Bit Length");
                                            }
                                            
                                            //Add signal shortname and hierarchic node to the Signals tree and add the signal to the database table
                                            if (!(treeView1.Nodes["Signals"].Nodes.ContainsKey(signalName)))
                                            {
                                                // Tree nodes are keyed by signal name. A signal used
                                                // in several frames or instances therefore appears
                                                // once in the tree, while the database gets one row
                                                // for every occurrence, each with its own Id,
                                                // FrameName and BitPosition.
                                                tNode = new TreeNode(signalName);
                                                tNode.Name = signalName;
                                                tNode.ImageKey = "signal.ico";
                                                tNode.SelectedImageKey = "signal.ico";
                                                treeView1.Nodes["Signals"].Nodes.Add(tNode);
                                            }
                                            cmd.Parameters.Clear();
                                            cmd.Parameters.Add("@Id", SqlDbType.Int).Value = signalID++;
                                            cmd.Parameters.Add("@ShortName", SqlDbType.NVarChar).Value = signalName;
                                            // FrameName is the SHORT-NAME of the enclosing frame.
                                            // Frames are stored by that name here, while the
                                            // Frames table keys its tree nodes on the longer
                                            // extended name.
                                            cmd.Parameters.Add("@FrameName", SqlDbType.NVarChar).Value = frameName;
                                            cmd.Parameters.Add("@BitLength", SqlDbType.Int).Value = count;
                                            cmd.Parameters.Add("@BitPosition", SqlDbType.Int).Value = bitPosition;
                                            cmd.Parameters.Add("@Coding", SqlDbType.NVarChar).Value = codingName;

                                            // Each signal row is committed by itself, with the
                                            // connection opened and closed around it. A failure
                                            // later in the file keeps the rows already written.
                                            con.Open();
                                            cmd.ExecuteNonQuery();
                                            con.Close();
                                            // Members of a group follow one another, each starting
                                            // where the one before it ends.
                                            bitPosition += count;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (XmlNode frameNodeRoot in frameNodeList)
                                {
                                    // With PDUs the path is frame, PDU-INSTANCES, each
                                    // PDU-INSTANCE, its PDU-REF, the referenced PDU, and then that
                                    // PDU's SIGNAL-INSTANCES. A frame without PDU-INSTANCES throws
                                    // a NullReferenceException at the SelectNodes call.
                                    frameChild = frameNodeRoot.SelectSingleNode("*[name()='ho:SHORT-NAME']");
                                    String frameName = frameChild.InnerText;
                                    XmlNodeList pduInstanceList = frameNodeRoot.SelectSingleNode("*[name()='fx:PDU-INSTANCES']")
                                                                .SelectNodes("*[name()='fx:PDU-INSTANCE']");
                                    foreach (XmlNode p in pduInstanceList)
                                    {
                                        //Parse pdu instance for bitposition
                                        node = p.SelectSingleNode("*[name()='fx:BIT-POSITION']");
                                        // pduBitPos is the PDU's start bit inside the frame.
                                        // Signal instance positions inside the PDU are relative to
                                        // it and are shifted by it before they are stored.
                                        int pduBitPos;
                                        if (int.TryParse(node.InnerText, out pduBitPos) == false)
                                        {
                                            throw new FibexParseException("Error while parsing PDU Bit Position");
                                        }
                                        node = p.SelectSingleNode("*[name()='fx:PDU-REF']");
                                        // The PDU is found the same way as signals: through the
                                        // first attribute of PDU-REF and a document-wide search on
                                        // ID.
                                        String pduID = node.Attributes[0].InnerText;
                                        String xpath = String.Format("//*[@ID='{0}']", pduID);
                                        node = doc.SelectSingleNode(xpath);
                                        node = node.SelectSingleNode("*[name()='fx:SIGNAL-INSTANCES']");
                                        // A PDU that has no SIGNAL-INSTANCES is skipped and
                                        // records nothing. The frame's remaining PDU instances are
                                        // still processed.
                                        if(node == null)
                                        {
                                            continue;
                                        }
                                        XmlNodeList signalInstanceList = node.SelectNodes("*[name()='fx:SIGNAL-INSTANCE']");
                                        foreach (XmlNode signalInstance in signalInstanceList)
                                        {
                                            //Parse signal instance for bitposition
                                            node = signalInstance.SelectSingleNode("*[name()='fx:BIT-POSITION']");
                                            // Worked example: a PDU placed at frame bit 16 with a
                                            // signal instance at PDU bit 4 is stored at position
                                            // 20. If that instance is a group of two 8-bit
                                            // signals, the rows get positions 20 and 28.
                                            if (int.TryParse(node.InnerText, out bitPosition) == false)
                                            {
                                                throw new FibexParseException("Error while parsing Signal Bit Position");
                                            }
                                            //add bit position of pdi to bit position of pdu
                                            bitPosition += pduBitPos;
                                            //Parse signal instance for signal name
                                            node = signalInstance.SelectSingleNode("*[name()='fx:SIGNAL-REF']");
                                            List<XmlNode> signalNodes = new List<XmlNode>();
                                            // Single signals and groups are resolved the same way
                                            // as in the branch without PDUs. A group's members are
                                            // laid out in order from the shifted start bit.
                                            if (node == null)
                                            {
                                                node = signalInstance.SelectSingleNode("*[name()='fx:SIGNAL-GROUP-REF']");
                                                String ID = node.Attributes[0].InnerText;
                                                String xpath2 = String.Format("//*[@ID='{0}']", ID);
                                                node = doc.SelectSingleNode(xpath2);
                                                node = node.SelectSingleNode("*[name()='fx:ORDERED-SIGNALS']");
                                                XmlNodeList orderedSignalList = node.SelectNodes("*[name()='fx:ORDERED-SIGNAL']");
                                                foreach (XmlNode orderedSignal in orderedSignalList)
                                                {
                                                    node = orderedSignal.SelectSingleNode("*[name()='fx:SIGNAL-REF']");
                                                    String orderedSignalID = node.Attributes[0].InnerText;
                                                    String xpath3 = String.Format("//*[@ID='{0}']", orderedSignalID);
                                                    signalNodes.Add(doc.SelectSingleNode(xpath3));
                                                }
                                            }
                                            else
                                            {
                                                String ID = node.Attributes[0].InnerText;
                                                String xpath2 = String.Format("//*[@ID='{0}']", ID);
                                                signalNodes.Add(doc.SelectSingleNode(xpath2));
                                            }
                                            foreach (XmlNode signalNode in signalNodes)
                                            {
                                                node = signalNode;
                                                String signalName = node.SelectSingleNode("*[name()='ho:SHORT-NAME']").InnerText;
                                                //Parse signal for length
                                                //First get the signal-type-ref ID
                                                String codingID = node.SelectSingleNode("*[name()='fx:CODING-REF']").Attributes[0].InnerText;
                                                //Get the signal type node and its child ho:CODED-TYPE:
                                                xpath = String.Format("//*[@ID='{0}']", codingID);
                                                // The coding name and bit length come from the
                                                // coding element exactly as in the branch without
                                                // PDUs, and a length that is not an integer aborts
                                                // the import.
                                                node = doc.SelectSingleNode(xpath);
                                                String codingName = node.SelectSingleNode("*[name()='ho:SHORT-NAME']").InnerText;
                                                node = node.SelectSingleNode("*[name()='ho:CODED-TYPE']")
                                                        .SelectSingleNode("*[name()='ho:BIT-LENGTH']");
                                                if (int.TryParse(node.InnerText, out count) == false)
                                                {
                                                    throw new FibexParseException("Error while parsing Signal Bit Length");
                                                }

                                                //Add signal shortname and hierarchic node to the Signals tree and add the signal to the database table
                                                if (!(treeView1.Nodes["Signals"].Nodes.ContainsKey(signalName)))
                                                {
                                                    // The tree gets one node per distinct signal name,
                                                    // but a row is still inserted for every occurrence,
                                                    // including repeats of the same signal in other
                                                    // PDUs.
                                                    tNode = new TreeNode(signalName);
                                                    tNode.Name = signalName;
                                                    tNode.ImageKey = "signal.ico";
                                                    tNode.SelectedImageKey = "signal.ico";
                                                    treeView1.Nodes["Signals"].Nodes.Add(tNode);
                                                }
                                                cmd.Parameters.Clear();
                                                // signalID continues the same sequence used by the
                                                // other branch, so Ids stay unique across the whole
                                                // Signals table.
                                                cmd.Parameters.Add("@Id", SqlDbType.Int).Value = signalID++;
                                                cmd.Parameters.Add("@ShortName", SqlDbType.NVarChar).Value = signalName;
                                                cmd.Parameters.Add("@FrameName", SqlDbType.NVarChar).Value = frameName;
                                                cmd.Parameters.Add("@BitLength", SqlDbType.Int).Value = count;
                                                cmd.Parameters.Add("@BitPosition", SqlDbType.Int).Value = bitPosition;
                                                cmd.Parameters.Add("@Coding", SqlDbType.NVarChar).Value = codingName;

                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                                // Members of a group follow one another, each starting
                                                // where the one before it ends.
                                                bitPosition += count;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                    //Parsing for Frames
                    XmlNodeList frameElementList = doc.GetElementsByTagName("fx:FRAME");
                    // Frames are read whenever fx:FRAME elements exist, even if signal parsing was
                    // skipped. The walk starts from the ECUs' output ports, not from the frames,
                    // so a frame that no ECU sends never gets a Frames row.
                    if (frameElementList.Count != 0)
                    {
                        // The ECU that owns an output port is recorded as the frame's source.
                        XmlNodeList ecuNodeList = doc.GetElementsByTagName("fx:ECU");
                        
                        
                        //Insert Frame Query
                        insertQuery = @"INSERT INTO Frames (Id,ShortName,ExtendedName,FrameType,ByteLength,SlotId,SourceECU,CyclePeriod,
                                        BaseCycle,Mapping,MappingType,Channel) 
                                        VALUES (@Id,@ShortName,@ExtendedName,@FrameType,@ByteLength,@SlotId,@SourceECU,@CyclePeriod,
                                        @BaseCycle,@Mapping,@MappingType,@Channel)";
                        // A new command replaces the Signals insert on the same connection. rowID
                        // is reset to 0 and from here numbers the Frames rows.
                        cmd = new SqlCommand(insertQuery, con);
                        rowID = 0;

                        int slotId;
                        int baseCycle;
                        int cyclePeriod;
                        int byteLength;
                        String frameType;
                        // The path for each ECU is CONNECTORS, each CONNECTOR, OUTPUTS, each
                        // OUTPUT-PORT, its FRAME-TRIGGERING-REF, the frame triggering, TIMINGS,
                        // and each ABSOLUTELY-SCHEDULED-TIMING. Every timing yields one candidate
                        // row with this ECU's SHORT-NAME as SourceECU.
                        foreach (XmlNode ecuNodeRoot in ecuNodeList)
                        {
                            //Parse all available frames
                            //Get the ECU Name from the outputport in "fx:CONNECTORS"
                            node = ecuNodeRoot.SelectSingleNode("*[name()='ho:SHORT-NAME']");
                            String sourceECU = node.InnerText;
                            // An ECU with no CONNECTORS element throws a NullReferenceException
                            // here, and the import stops before any later ECU's frames are read.
                            XmlNodeList connectorNodeList = ecuNodeRoot.SelectSingleNode("*[name()='fx:CONNECTORS']")
                                                              .SelectNodes("*[name()='fx:CONNECTOR']");
                            foreach (XmlNode connectorNodeRoot in connectorNodeList)
                            {
                                node = connectorNodeRoot.SelectSingleNode("*[name()='fx:OUTPUTS']");
                                // Connectors without OUTPUTS are skipped, so an ECU that only
                                // receives contributes no frames and no slot mapping.
                                if(node != null)
                                {//We have found an output node => This ECU is broadcasting frames, parse these
                                    XmlNodeList outputPortList = node.SelectNodes("*[name()='fx:OUTPUT-PORT']");
                                    foreach (XmlNode outputPort in outputPortList)
                                    {
                                        String ref_id = outputPort.SelectSingleNode("*[name()='fx:FRAME-TRIGGERING-REF']").Attributes[0].InnerText;
                                        String xpath = String.Format("//*[@ID='{0}']", ref_id);
                                        // ftNode is kept separately because the frame reference is
                                        // read from it after the timing values, while node moves
                                        // down into TIMINGS.
                                        XmlNode ftNode = doc.SelectSingleNode(xpath);
                                        node = ftNode.SelectSingleNode("*[name()='fx:TIMINGS']");
                                        XmlNodeList timingList = node.SelectNodes("*[name()='fx:ABSOLUTELY-SCHEDULED-TIMING']");
                                        // A triggering with several absolute timings produces one
                                        // entry per timing, each with its own slot, base cycle and
                                        // repetition, and so its own extended name.
                                        foreach(XmlNode timingNode in timingList)
                                        {
                                            //Parse timing node for slot id
                                            node = timingNode.SelectSingleNode("*[name()='fx:SLOT-ID']");
                                            // SLOT-ID is mandatory. A missing element throws a
                                            // NullReferenceException, and text that is not an
                                            // integer throws a FibexParseException.
                                            if (int.TryParse(node.InnerText, out slotId) == false)
                                            {
                                                throw new FibexParseException("Error while parsing Frame Slot ID");
                                            }
                                            //Parse timing node for base cycle
                                            node = timingNode.SelectSingleNode("*[name()='fx:BASE-CYCLE']");
                                            if (node != null)
                                            {
                                                if (int.TryParse(node.InnerText, out baseCycle) == false)
                                                {
                                                    throw new FibexParseException("Error while parsing Frame Base Cycle");
                                                }
                                            }
                                            else
                                            {
                                                // A missing BASE-CYCLE defaults to 0. The message
                                                // box appears once for every timing without it, so a
                                                // file lacking it on many frames shows that many
                                                // dialogs during one import.
                                                baseCycle = 0;
                                                MessageBox.Show("BASE-CYCLE parameter not present! Using 0 default value.",
                                                                        "Missing BASE-CYCLE",
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk,
                                                                        MessageBoxDefaultButton.Button1);
                                            }
                                            //Parse timing node for cycle period
                                            node = timingNode.SelectSingleNode("*[name()='fx:CYCLE-REPETITION']");
                                            if (node != null)
                                            {
                                                if (int.TryParse(node.InnerText, out cyclePeriod) == false)
                                                {
                                                    throw new FibexParseException("Error while parsing Frame Cycle Period");
                                                }
                                            }
                                            else
                                            {
                                                // A missing CYCLE-REPETITION defaults to 1, again
                                                // with one message box for every timing that lacks
                                                // it.
                                                cyclePeriod = 1;
                                                MessageBox.Show("CYCLE_REPETITION parameter not present! Using 1 default value.",
                                                                        "Missing CYCLE-REPETITION",
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Asterisk,
                                                                        MessageBoxDefaultButton.Button1);
                                            }

                                            node = ftNode;
                                            // The frame element is reached through FRAME-REF on
                                            // the triggering. Its SHORT-NAME and BYTE-LENGTH are
                                            // both required, and a missing or non-integer
                                            // BYTE-LENGTH stops the import.
                                            String frameRef = node.SelectSingleNode("*[name()='fx:FRAME-REF']").Attributes[0].InnerText;
                                            xpath = String.Format("//*[@ID='{0}']", frameRef);
                                            node = doc.SelectSingleNode(xpath);
                                            String frameName = node.SelectSingleNode("*[name()='ho:SHORT-NAME']").InnerText;
                                            //Parse frame node for byte length
                                            if (int.TryParse(node.SelectSingleNode("*[name()='fx:BYTE-LENGTH']").InnerText, out byteLength) == false)
                                            {
                                                throw new FibexParseException("Error while parsing Frame Byte Length");
                                            }
                                            //Pare frame type
                                            XmlNode frameTypeNode = node.SelectSingleNode("*[name()='fx:FRAME-TYPE']");
                                            // FRAME-TYPE is optional. When it is absent, the
                                            // literal text "not defined" is stored.
                                            frameType = frameTypeNode == null ? "not defined" : frameTypeNode.InnerText;
                                            // Worked example: frame "F" at slot 5 with base cycle
                                            // 2 and repetition 4 gives "F_S[5]_B[2]_P[4]". This
                                            // name is both the tree key and the test for whether a
                                            // Frames row already exists.
                                            String frameNameExtended = frameName + "_S[" + slotId + "]_B[" + baseCycle + "]_P[" + cyclePeriod + "]";
                                            // Only the first occurrence of an extended name is
                                            // inserted. If two ECUs send the same frame with the
                                            // same timing, the single row and tree node carry the
                                            // first ECU in document order as SourceECU.
                                            if (!(treeView1.Nodes["Frames"].Nodes.ContainsKey(frameNameExtended)))
                                            {
                                                tNode = new TreeNode(frameNameExtended);
                                                tNode.Name = frameNameExtended;
                                                tNode.ImageKey = "frame.ico";
                                                tNode.SelectedImageKey = "frame.ico";
                                                treeView1.Nodes["Frames"].Nodes.Add(tNode);
                                                
                                                cmd.Parameters.Clear();
                                                // rowID grows only when a row is actually inserted,
                                                // so Frames Ids stay consecutive from 0 even when
                                                // duplicates are skipped.
                                                cmd.Parameters.Add("@Id", SqlDbType.Int).Value = rowID++;
                                                cmd.Parameters.Add("@ShortName", SqlDbType.NVarChar).Value = frameName;
                                                cmd.Parameters.Add("@ExtendedName", SqlDbType.NVarChar).Value = frameNameExtended;
                                                cmd.Parameters.Add("@FrameType", SqlDbType.NVarChar).Value = frameType;
                                                cmd.Parameters.Add("@ByteLength", SqlDbType.Int).Value = byteLength;
                                                cmd.Parameters.Add("@SlotId", SqlDbType.Int).Value = slotId;
                                                cmd.Parameters.Add("@SourceECU", SqlDbType.NVarChar).Value = sourceECU;
                                                cmd.Parameters.Add("@CyclePeriod", SqlDbType.Int).Value = cyclePeriod;
                                                cmd.Parameters.Add("@BaseCycle", SqlDbType.Int).Value = baseCycle;
                                                // Every imported frame starts with Mapping and
                                                // MappingType "None" and Channel "Both". Nothing in
                                                // the file can set these columns.
                                                cmd.Parameters.Add("@Mapping", SqlDbType.NVarChar).Value = "None";
                                                cmd.Parameters.Add("@MappingType", SqlDbType.NVarChar).Value = "None";
                                                cmd.Parameters.Add("@Channel", SqlDbType.NVarChar).Value = "Both";

                                                con.Open();
                                                cmd.ExecuteNonQuery();
                                                con.Close();
                                            }
                                            //also build a dictionary that will be later put into a generic dictionary for receiver lookups later
                                            if(!slotIdToECUMapping.ContainsKey(slotId))
                                            {
                                                slotIdToECUMapping.Add(slotId, sourceECU);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //entering mode: leaving entering state and going into connecting state
                    stateMachine.ProcessEvent(StateMachine.Events.loadFibex);

                    // This line, and the state event just before it, run only when every section
                    // above finished without an exception. Transmit rows entered for the previous
                    // configuration are removed.
                    dataGridViewTransmitFrames.Rows.Clear();
                }
                catch (FibexParseException fpe)
                {
                    // The message names the tag or value that could not be found or parsed, as
                    // built at the throw sites above.
                    MessageBox.Show(fpe.Message,
                                    "Fibex Parsing Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                }
                catch (System.NullReferenceException nre)
                {
                    // Missing child elements mostly end up here, because SelectSingleNode returns
                    // null and the next member access on it throws. The shown text is the
                    // runtime's generic message and does not name the element.
                    MessageBox.Show(nre.Message,
                                    "Fibex Parsing Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                }
                catch
                {
                    // Any other exception lands here, for example an XmlException from a malformed
                    // file or a SqlException from an insert. It gets a fixed message that does not
                    // show the actual cause.
                    MessageBox.Show("Unknown error while parsing fibex!",
                                    "Fibex Parsing Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    // SqlConnection.Close may be called on a connection that is already closed.
                    // This covers both the normal path and an exception thrown while the
                    // connection was open for an insert.
                    con.Close();
                }
            }
        }

    }
} //namespace
