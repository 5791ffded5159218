/*
 * Serializable reference from a link to a slave device and one of its channels. The slave is
 * identified by its number plus either its code or its protocol key, and the channel by its
 * number. Besides plain state properties, the class stores the control colour as an ARGB integer
 * string for XML and classifies the link with eTypeLink. It can also resolve itself against a list
 * of Slave objects: FindChannel first calls the matching FindSlave overload and then searches that
 * slave's Channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.Xml.Serialization;

namespace SOFT_BUSINESS.Classes.Devices
{
    [Serializable()]
    public class SlaveLink
    {
        private string m_code;
        private string m_name;
        private Int64 m_number;
        private Int32 m_channel;
        private string m_label;
        private String m_type;
        private decimal m_id;

        private Boolean m_state;
        private String m_motorcode;

        private Boolean m_alarm;
        private Boolean m_technicalarm;

        private Color m_ctrlcolor;

        /// <summary>
        /// Both group flags default to false and are carried over by Copy.
        /// </summary>
        private Boolean slavegroup = false;
        private Boolean channelgroup = false;

        public Boolean SlaveGroup
        {
            get { return slavegroup; }
            set { slavegroup = value; }
        }
        public Boolean ChannelGroup
        {
            get { return channelgroup; }
            set { channelgroup = value; }
        }


        public string Code
        {
            get { return m_code; }
            set { m_code = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public Int64 Number
        {
            get { return m_number; }
            set { m_number = value; }
        }

        public Int32 Channel
        {
            get { return m_channel; }
            set { m_channel = value; }
        }

        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }

        public String Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public decimal Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public Boolean State
        {
            get { return m_state; }
            set { m_state = value; }
        }

        public String MotorCode
        {
            get { return m_motorcode; }
            set { m_motorcode = value; }
        }

        public Boolean Alarm
        {
            get { return m_alarm; }
            set { m_alarm = value; }
        }

        public Boolean TechnicAlarm
        {
            get { return m_technicalarm; }
            set { m_technicalarm = value; }
        }

        /// <summary>
        /// Excluded from XML; the colour travels through CtrlColorArgb under the same element name
        /// instead.
        /// </summary>
        [XmlIgnore]
        public Color CtrlColor
        {
            get { return m_ctrlcolor; }
            set { m_ctrlcolor = value; }
        }

        /// <summary>
        /// The control colour as an ARGB number, for XML serialization.
        /// </summary>
        [XmlElement("CtrlColor")]
        public string CtrlColorArgb
        {
            // Written as a signed invariant-culture integer. For example, opaque red (A=255,
            // R=255, G=0, B=0) is 0xFFFF0000, which is written as "-65536".
            get { return m_ctrlcolor.ToArgb().ToString(CultureInfo.InvariantCulture); }
            set
            {
                int argb;
                // Text that is not an integer is ignored, leaving the current colour unchanged.
                if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out argb))
                    m_ctrlcolor = Color.FromArgb(argb);
            }
        }

        /// <summary>
        /// The aliases reuse earlier values, so DEPORTED_TYPE_SLAVE == Deportee_MBus == Slave (1)
        /// and Deportee_Analogique == None (0). Code comparing TypeLink cannot tell an alias from
        /// its base member.
        /// </summary>
        public enum eTypeLink
        {
            None,
            Slave,
            Channel,
            Computedchannel,
            Hardalarm,          
            Softalarm,
            // Noms des écrans du configurateur
            NONE = None, Deportee_Analogique = None, Deportee_MBus = Slave, DEPORTED_TYPE_SLAVE = Slave,
            VoieCalculee = Computedchannel, DEPORTED_TYPE_VIRTUAL = Computedchannel
           }

        private eTypeLink typeLink = eTypeLink.None;

        public eTypeLink TypeLink
        {
            get { return typeLink; }
            set { typeLink = value; }
        }

        public SlaveLink()
        {
        }

        /// <summary>
        /// Shallow copy of the identifying fields, the group flags and the link type only. Name,
        /// State, MotorCode, both alarm flags and the colour keep their defaults in the copy.
        /// </summary>
        public SlaveLink Copy()
        {
            SlaveLink s = new SlaveLink();

            s.Code = this.Code;
            s.Number = this.Number;
            s.Channel = this.Channel;
            s.Label = this.Label;
            s.Type = this.Type;
            s.Id = this.Id;
            s.channelgroup = channelgroup;            
            s.slavegroup = slavegroup;
            s.typeLink = typeLink;
            return s;
        }

        public Slave FindSlave(List<Slave> slavelist)
        {
            // A slave matches on both Number and Code. The first match in list order is returned,
            // or null when none matches.
            IEnumerable<Slave> lSlaves = slavelist.Where(s => (s.Number == this.Number) && (s.Code == this.Code));
            if (lSlaves.Count() > 0)
                return lSlaves.FirstOrDefault();
            else
                return null;
        }
            
        /// <summary>
        /// Returns null when the slave is not found or when none of its Channels has a Number equal
        /// to this.Channel; otherwise returns the first such channel.
        /// </summary>
        public Channel FindChannel(List<Slave> slavelist)
        {
            Slave slaveTrouve = this.FindSlave(slavelist);
            if (slaveTrouve != null)
            {
                IEnumerable<Channel> lChannel = slaveTrouve.Channels.Where(c => c.Number == this.Channel);
                if (lChannel.Count() > 0)
                    return lChannel.FirstOrDefault();
                else
                    return null;
            }
            else
            {
                return null;
            }
        }

        public Slave FindSlave(List<Slave> slavelist, string protocoleFilter)
        {
            // Matches on Number and ProtocolKey instead of Code, so Code plays no part in this
            // lookup.
            IEnumerable<Slave> lSlaves = slavelist.Where(s => (s.Number == this.Number) && (s.ProtocolKey == protocoleFilter));
            if (lSlaves.Count() > 0)
                return lSlaves.FirstOrDefault();
            else
                return null;
        }

        public Channel FindChannel(List<Slave> slavelist, string protocoleFilter)
        {
            // Same channel search as the one-argument FindChannel, but the slave is resolved
            // through the protocol-filtered FindSlave.
            Slave slaveTrouve = this.FindSlave(slavelist, protocoleFilter);
            if (slaveTrouve != null)
            {
                IEnumerable<Channel> lChannel = slaveTrouve.Channels.Where(c => c.Number == this.Channel);
                if (lChannel.Count() > 0)
                    return lChannel.FirstOrDefault();
                else
                    return null;
            }
            else
            {
                return null;
            }
        }
    }

}
