using System;
using EVTARIX.SwitcherPro.BusinessLayer.Enumerations;

namespace EVTARIX.SwitcherPro.BusinessLayer.Engine
{
    /// <summary>
    /// This class represents potential sockets that must be filled on the board
    /// </summary>
    [Serializable]
    public class Socket : ICloneable
    {

        private int _position;

        private Element _component;


        private double _ValueDerated;
        private ElementSpecification _target;
        private ElementCalculation _actualCalulatedWithVinNom;
        private ElementCalculation _actualCalulatedWithVinMax;
        private ElementCalculation _actualCalulatedWithVinMin;
        private ElementCalculation _worstCaseRMS;

        #region Properties

        /// <summary>
        /// Gets or sets the position
        /// </summary>
        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }


        /// <summary>
        /// Gets or sets the component.  
        /// </summary>
        public Element Component
        {
            get { return _component; }
            set { _component = value; }
        }


        /// <summary>
        /// Gets or sets the derated value for component capacitor value reductions given
        /// DC bias conditions at maximum input voltage.  This could incorporate other
        /// temperature derating etc. in the future.  As long as the socket is filled, it
        /// should always be assuming worst-case conditions for that socket.
        /// </summary>
        public double ValueDerated
        {
            get { return _ValueDerated; }
            set
            {
                // Negative values are silently ignored, and the previous derated value is kept.
                if (value >= 0)
                {
                    _ValueDerated = value;
                }
            }
        }

        /// <summary>
        /// Gets or Sets the Target (availableCriteria) that the engine will use to build the adviced BOM
        /// </summary>
        public ElementSpecification Target
        {
            get { return _target; }
            set { _target = value; }
        }

        /// <summary>
        /// Gets or sets the object that contains the volt,current and power of the component filled in this socket
        /// when Vin = VinNom
        /// </summary>
        public ElementCalculation ActualCalulatedWithVinNom
        {
            get { return _actualCalulatedWithVinNom; }
            set { _actualCalulatedWithVinNom = value; }
        }

        /// <summary>
        /// Gets or sets the object that contains the volt,current and power of the component filled in this socket
        /// when Vin = VinMax
        /// </summary>
        public ElementCalculation ActualCalulatedWithVinMax
        {
            get { return _actualCalulatedWithVinMax; }
            set { _actualCalulatedWithVinMax = value; }
        }

        /// <summary>
        /// Gets or sets the object that contains the volt,current and power of the component filled in this socket
        /// when Vin = VinMin
        /// </summary>
        public ElementCalculation ActualCalulatedWithVinMin
        {
            get { return _actualCalulatedWithVinMin; }
            set { _actualCalulatedWithVinMin = value; }
        }

        public ElementCalculation WorstCaseRMS
        {
            get { return _worstCaseRMS; }
            set { _worstCaseRMS = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Initializes a new instance of the Socket class
        /// </summary>
        public Socket()
        {
            _target = new ElementSpecification();
            _actualCalulatedWithVinMin = new ElementCalculation();
            _actualCalulatedWithVinMax = new ElementCalculation();
            _actualCalulatedWithVinNom = new ElementCalculation();
            _position = 0;
            _worstCaseRMS = new ElementCalculation();

            
        }

        /// <summary>
        /// Test whether component is null 
        /// </summary>
        /// <value>True if socket component is null, else False.</value>
        public bool isComponentNull()
        {
            if (Component == null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Test whether component is an empty component 
        /// </summary>
        /// <value>True if socket component is an empty component, else False.</value>
        public bool isComponentEmptyComponent()
        {
            if (isComponentNull() == false && Component.isEmpty())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Test whether component is null or empty 
        /// </summary>
        /// <value>True if component is null or empty, else False.</value>
        public bool isComponentNullOrEmpty()
        {
            if ( isComponentNull() || isComponentEmptyComponent())
                return true;
            else
                return false;
        }

        /// <summary>
        /// Initializes a new instance of the Socket class specifying the position of the socket
        /// </summary>
        public Socket(int Position)
        {
            // A negative position leaves every field null, including Target and the calculations.
            // Callers must not pass one.
            if (Position >= 0)
            {
                _target = new ElementSpecification();
                _actualCalulatedWithVinMin = new ElementCalculation();
                _actualCalulatedWithVinMax = new ElementCalculation();
                _actualCalulatedWithVinNom = new ElementCalculation();
                _position = Position;
                _worstCaseRMS = new ElementCalculation();
            }
        }

        /// <summary>
        /// Sets the effective value of a Capacitor or CapCeramic component for a given DC bias voltage.
        /// </summary>
        /// <param name="DCBiasVoltage">The applied DC bias voltage used for derating the ceramic capacitance</param>
        public void SetCeramicCapDerating(double DCBiasVoltage)
        {
            if (_component != null)
            {
                // Only ceramic and virtual capacitors lose value with DC bias. Other capacitors
                // keep their nominal value.
                if (_component.ElementType == ElementTypes.CapCeramic || _component.ElementType == ElementTypes.VirtualCapacitor )
                {
                    double aux = 0;

                    aux = ((Capacitor)_component).ValueDerated(DCBiasVoltage);

                    // The derated value is stored on the socket and also pushed into the component
                    // tooltip, so the two agree.
                    ValueDerated = aux;
                    ((Capacitor)_component).ToolTip_HTML_UpdateEffectiveValue( aux );
                }
                else if (_component is Capacitor)
                {
                    // By definition is the capacitor derated value is just the nomial value, 
                    // function ValueDerated(DCBiasVoltage) just returns _Value.
                    ValueDerated = ((Capacitor)_component).Value;
                }
            }
        } 

        #endregion


        ///<summary>
        ///Clone a socket because the clonning don't accept objects whith references.
        ///</summary>
        /// <return>Return a cloned object. You should cast Object to Socket.</return>
        public object Clone()
        {

            // This is a shallow copy. Component, Target and all the ElementCalculation objects
            // stay shared with the source socket.
            Socket obj = MemberwiseClone() as Socket;
            
            return obj;
        }



        /// <summary>
        ///Clone a socket, changing the Position and the Name.
        /// </summary>
        ///<param name="position">Position of the socket.</param>
        ///<param name="name">Reference desinator of the object.</param>
        ///<return>Cloned Socket</return>
        
        public object Clone(int position, string name)
        {
            Socket item = new Socket();
            // The new Socket() above is discarded. Only Component is deep-cloned, so the Target
            // and calculation objects are still shared.
            item = (Socket) this.MemberwiseClone();
            // This throws if Component is null. Callers must fill the socket before cloning with a
            // new name.
            item.Component = (Element)this.Component.Clone();
            item.Position = position;
            // The name is set on the cloned component, so the reference designator of the source
            // is left unchanged.
            item.Component.RefDes = name;
           
            
            return item;
        }

    }
}
