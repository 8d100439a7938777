#region Using Directives

using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

#endregion
//=============================================================================
namespace BSE.Windows.Forms
{
    /// <summary>
    /// Represents a collection of explorer bar panels.
    /// </summary>
    public sealed class XPanderPanelCollection : IList
    {
        #region Private Fields

        /// <summary>
        /// The parent list owns the panels. This collection keeps no list of its own.
        /// </summary>
        private XPanderPanelList _xpanderPanelList;

        private Control.ControlCollection _controlCollection;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of XPanderPanelCollection.
        /// </summary>
        /// <param name="xpanderPanelList"></param>
        internal XPanderPanelCollection(XPanderPanelList xpanderPanelList)
        {
            _xpanderPanelList = xpanderPanelList;
            // The parent's Controls is captured once and every member forwards to it, so the count
            // and order here always match the parent's child controls.
            _controlCollection = _xpanderPanelList.Controls;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Indexer for the component
        /// </summary>
        public XPanderPanel this[int index]
        {
            // The cast throws InvalidCastException if a control of another type reaches the
            // parent's Controls by some other route.
            get => (XPanderPanel)_controlCollection[index];
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Determines if the XPanderPanelCollection contains the specified XPanderPanel.
        /// </summary>
        public bool Contains(XPanderPanel xpanderPanel)
        {
            return _controlCollection.Contains(xpanderPanel);
        }

        /// <summary>
        /// Adds a XPanderPanel to the XPanderPanelCollection.  If the XPanderPanel already exists
        /// in the collection, a duplicate is not added.		
        /// </summary>
        public void Add(XPanderPanel xpanderPanel)
        {
            // Add the XPanderPanel
            _controlCollection.Add(xpanderPanel);
            // Allow the parent XPanderPanelList to update itself
            _xpanderPanelList.OnPanelSizeChanged();
        }
        /// <summary>
        /// Removes a XPanderPanel from the XPanderPanelCollection.
        /// </summary>
        public void Remove(XPanderPanel xpanderPanel)
        {
            // Remove the XPanderPanel
            _controlCollection.Remove(xpanderPanel);
        }
        /// <summary>
        /// Clear All Controls
        /// </summary>
        public void Clear()
        {
            _controlCollection.Clear();
        }
        /// <summary>
        /// Number of Xpanels
        /// </summary>
        public int Count
        {
            get => _controlCollection.Count;
        }
        /// <summary>
        /// Indica se a Lista é Somente Leitura.
        /// </summary>
        public bool IsReadOnly
        {
            // Read-only state comes from the parent's control collection.
            get => _controlCollection.IsReadOnly;
        }
        /// <summary>
        /// Retorna um Enumerator para dentro da Coleção.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return _controlCollection.GetEnumerator();
        }
        /// <summary>
        /// Retorna o Index do Controle no ControlsCollection 
        /// </summary>
        public int IndexOf(XPanderPanel xpanderPanel)
        {
            return _controlCollection.IndexOf(xpanderPanel);
        }
        /// <summary>
        /// Exclui o Controle Selecionado
        /// </summary>
        public void RemoveAt(int index)
        {
            _controlCollection.RemoveAt(index);
        }

        /// <summary>
        /// Encaminha para a implementação de IList.Insert.
        /// </summary>
        public void Insert(int index, XPanderPanel xpanderPanel)
        {
            ((IList)this).Insert(index, xpanderPanel);
        }

        /// <summary>
        /// Copia o Conteúdo para o Array
        /// </summary>
        public void CopyTo(XPanderPanel[] xpanderPanels, int index)
        {
            _controlCollection.CopyTo(xpanderPanels, index);
        }

        #endregion Methods

        #region ICollection Members

        #region Properties

        /// <summary>
        /// The explicit ICollection members forward to the public ones, so untyped callers see the
        /// same count.
        /// </summary>
        int ICollection.Count
        {
            get => this.Count;
        }

        bool ICollection.IsSynchronized
        {
          // Synchronisation state and SyncRoot come from the underlying control collection, so any
          // lock has to use that SyncRoot to coordinate with it.
          get => ((ICollection)_controlCollection).IsSynchronized;
        }

        object ICollection.SyncRoot
        {
          get => ((ICollection)_controlCollection).SyncRoot;
        }

        void ICollection.CopyTo(Array array, int index)
        {
            _controlCollection.CopyTo(array, index);
        }

        #endregion Properties

        #endregion ICollection Members

        #region IList Members

        #region Properties

        object IList.this[int index]
        {
            get => _controlCollection[index];
          set { }
        }

        int IList.Add(object value)
        {
            // The as cast yields null both for a null value and for an object of another type, so
            // both are rejected with ArgumentException.
            XPanderPanel xpanderPanel = value as XPanderPanel;

            if (xpanderPanel == null) { throw new ArgumentException(string.Format(CultureInfo.CurrentUICulture,
                   Dalratra.Classes.ForStyle.IDS_ArgumentException, typeof(XPanderPanel).ToString())); };

            Add(xpanderPanel);

            // The index is looked up after adding because the control collection decides the
            // position.
            return this.IndexOf(xpanderPanel);
        }
        /// <summary>
        /// Indica se o Controle existe na coleção.
        /// </summary>
        bool IList.Contains(object value)
        {
            // A value that is not a panel is passed on as null.
            return this.Contains(value as XPanderPanel);
        }

        /// <summary>
        /// Retorna o Index de um Xpader
        /// </summary>
        int IList.IndexOf(object value)
        {
            // A value that is not a panel is looked up as null.
            return this.IndexOf(value as XPanderPanel);
        }

        /// <summary>
        /// Verifica se o Valor é um XPanderPanel; não insere nada.
        /// </summary>
        void IList.Insert(int index, object value)
        {
            if (!(value is XPanderPanel))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentUICulture,
                    Dalratra.Classes.ForStyle.IDS_ArgumentException, typeof(XPanderPanel).ToString()));
            };
        }

        /// <summary>
        /// Exclui o Controle (XpanderPanel)
        /// </summary>
        void IList.Remove(object value)
        {
            // A value that is not a panel reaches Remove as null.
            XPanderPanel xpanderPanel = value as XPanderPanel;

            this.Remove(xpanderPanel);
        }

        /// <summary>
        /// Exclui o Controle Selecionado.
        /// </summary>
        void IList.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        /// <summary>
        /// Indica igual ao método IsReadOnly da Coleção
        /// </summary>
        bool IList.IsReadOnly
        {
            get => this.IsReadOnly;
        }

        /// <summary>
        /// Indica se o Tamanho da Coleção é Fixo
        /// </summary>
        bool IList.IsFixedSize
        {
            // Fixed-size state is reported from the control collection, not from this wrapper.
            get => ((IList)_controlCollection).IsFixedSize;
        }


        #endregion Properties

        #endregion IList Members
    }
}
//=============================================================================
