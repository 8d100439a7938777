/*
 * Builds a tree of ServiceItem nodes, either from a nested ServieForLoad list by recursing through
 * each entry's Items, or node by node through AddItem; Items is created lazily, so it can be null.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Dalratra.Forms.DataEntry.Service.Components
{
    public class ServiceItem
    {
        public bool ChangedAccepted = false;
        public string ServiceID = "";
        public List<ServiceValue> Values = null;
        public List<ServiceItem> Items = null;
        public List<Image> RelatedImages = null;
        /// <summary>
        /// Only Items is set here, so Values and RelatedImages stay null and ServiceID stays empty.
        /// </summary>
        public ServiceItem(List<ServieForLoad> Tms)
        {
            if (Items == null)
                Items = new List<ServiceItem>();
            foreach (ServieForLoad Im in Tms)
            {
                AddFromService(this, Im);
            }

        }

        /// <summary>
        /// Each child of Im becomes a new node under Ms, filled by recursion before it is added, so
        /// nesting depth follows the source.
        /// </summary>
        public void AddFromService(ServiceItem Ms, ServieForLoad Im)
        {
            if (Im.Properties.Count > 0)
            {
            }

            if (Im.Items != null)
            {
                ServiceItem Tq;
                foreach (ServieForLoad Im2 in Im.Items)
                {
                    Tq = new ServiceItem(Im2.ServiceID);
                    AddFromService(Tq, Im2);
                    if (Ms.Items == null)
                        Ms.Items = new List<ServiceItem>();
                    Ms.Items.Add(Tq);
                }

            }

            
        }
        public ServiceItem(string NameID)
        {
            ServiceID = NameID;

            RelatedImages = new List<Image>();

            Values = new List<ServiceValue>();
        }
        public ServiceItem AddItem(string NameID)
        {
            // Returns the new child so the caller can fill its Values or add grandchildren.
            ServiceItem TempFinancia = new ServiceItem(NameID);
            if (Items == null)
                Items = new List<ServiceItem>();
            Items.Add(TempFinancia);
            return TempFinancia;
        }
    }

}
