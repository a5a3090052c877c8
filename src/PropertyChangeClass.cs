/*
 * Holds meter readings as preformatted strings for data binding and raises PropertyChanged for
 * each one through a SynchronizationContext. A producer sets properties from any thread. Each
 * setter stores its string at once, then InvokePropertyChanged posts the notification to the
 * stored context, so handlers run on that context's thread. SetSynchronizationContext must run
 * before the first property is set, because InvokePropertyChanged calls Post on the field without
 * a null check. Every property follows the same store-then-notify pattern with no equality test.
 */
using System;
using System.Threading;
using System.ComponentModel;

namespace DorneVo
{
    /// <summary>
    /// Binding targets subscribe to PropertyChanged and then read the property named in the event
    /// arguments. Each literal passed to InvokePropertyChanged therefore has to match its property
    /// name exactly, character for character.
    /// </summary>
    class PropertyChangeClass : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged implementation

        /// <summary>
        /// Handlers are only invoked from the callback posted in InvokePropertyChanged, never
        /// directly on the thread that ran the setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        //The actual change happens in Model
        //This will notify context of property change to perform various operations
        public void InvokePropertyChanged(PropertyChangedEventArgs e)
        {
            // Post queues the callback and returns without waiting, so the setter finishes before
            // any handler runs. By the time a handler reads the property, a later set may already
            // have replaced the value the event was raised for. The state argument is null because
            // the lambda captures this and e directly.
            _syncContext.Post((o) =>
            {
                // The delegate is read once into a local, so an unsubscribe on another thread
                // between the null test and the call cannot leave a null to invoke. The handler
                // list used is the one current when the callback runs, not when the value was set.
                PropertyChangedEventHandler eventHandler = PropertyChanged;
                // With no subscribers the posted callback does nothing, and the value still stays
                // stored in its field.
                if (eventHandler != null)
                    eventHandler(this, e);
            }, null);
        }

        #endregion

        #region Setters-Getters for the properties
        //These properties implements the view binding the View components
        //We only fire event when a Propert is updated.

        private String pVab;
        /// <summary>
        /// Setting this or any other property here raises PropertyChanged even when the new string
        /// equals the old one. Null is stored and announced like any other value.
        /// </summary>
        public String LineVoltageAb
        {
            get { return pVab; }
            set
            {
                // The field is written before the notification is queued, so a handler reading the
                // property sees this value or a later one, never an older one.
                pVab = value;
                // The compiler does not tie this string to the property, so renaming LineVoltageAb
                // without changing the literal leaves bound controls showing stale text.
                InvokePropertyChanged(new PropertyChangedEventArgs("LineVoltageAb"));
            }
        }

        private String pVbc;
        /// <summary>
        /// Each line voltage setter touches only its own field and raises only its own name, so
        /// updating all three posts three separate callbacks.
        /// </summary>
        public String LineVoltageBc
        {
            get { return pVbc; }
            set
            {
                pVbc = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("LineVoltageBc"));
            }
        }

        private String pVca;
        public String LineVoltageCa
        {
            get { return pVca; }
            set
            {
                pVca = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("LineVoltageCa"));
            }
        }

        private String pVLine;
        /// <summary>
        /// VLine is stored independently; nothing here computes it from the three line voltages, so
        /// the producer has to set it alongside them.
        /// </summary>
        public String VLine
        {
            get { return pVLine; }
            set
            {
                pVLine = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("VLine"));
            }
        }

        private String pVan;
        /// <summary>
        /// The phase voltages repeat the same store-then-post pattern, one field and one event name
        /// per property.
        /// </summary>
        public String PhaseVoltageAn
        {
            get { return pVan; }
            set
            {
                pVan = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("PhaseVoltageAn"));
            }
        }

        private String pVbn;
        public String PhaseVoltageBn
        {
            get { return pVbn; }
            set
            {
                pVbn = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("PhaseVoltageBn"));
            }
        }

        private String pVcn;
        public String PhaseVoltageCn
        {
            get { return pVcn; }
            set
            {
                pVcn = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("PhaseVoltageCn"));
            }
        }
        private String pVPhase;
        /// <summary>
        /// VPhase, like VLine, is supplied by the caller and not derived from PhaseVoltageAn,
        /// PhaseVoltageBn or PhaseVoltageCn here.
        /// </summary>
        public String VPhase
        {
            get { return pVPhase; }
            set
            {
                pVPhase = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("VPhase"));
            }
        }

        private String pIa;
        /// <summary>
        /// Setting CurrentA, CurrentB, CurrentC and Current in turn posts four separate callbacks.
        /// A handler running between them can see some phases already updated and others not yet.
        /// </summary>
        public String CurrentA
        {
            get { return pIa; }
            set
            {
                pIa = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("CurrentA"));
            }
        }

        private String pIb;
        public String CurrentB
        {
            get { return pIb; }
            set
            {
                pIb = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("CurrentB"));
            }
        }

        private String pIc;
        public String CurrentC
        {
            get { return pIc; }
            set
            {
                pIc = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("CurrentC"));
            }
        }

        private String pI;
        /// <summary>
        /// Current is its own stored string, not a sum or average of the per-phase currents.
        /// </summary>
        public String Current
        {
            get { return pI; }
            set
            {
                pI = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("Current"));
            }
        }

        private String pPa;
        /// <summary>
        /// The per-phase active powers, like all values here, are strings the caller has already
        /// formatted, units included if wanted. This class never parses them.
        /// </summary>
        public String ActivePowerA
        {
            get { return pPa; }
            set
            {
                pPa = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ActivePowerA"));
            }
        }

        private String pPb;
        public String ActivePowerB
        {
            get { return pPb; }
            set
            {
                pPb = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ActivePowerB"));
            }
        }

        private String pPc;
        public String ActivePowerC
        {
            get { return pPc; }
            set
            {
                pPc = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ActivePowerC"));
            }
        }

        private String pP;
        /// <summary>
        /// ActivePower is set directly by the caller; changing a phase value does not update it or
        /// raise its event.
        /// </summary>
        public String ActivePower
        {
            get { return pP; }
            set
            {
                pP = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ActivePower"));
            }
        }

        private String pQa;
        /// <summary>
        /// The reactive power properties mirror the active power group: three per-phase strings
        /// plus a separately set total.
        /// </summary>
        public String ReactivePowerA
        {
            get { return pQa; }
            set
            {
                pQa = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ReactivePowerA"));
            }
        }

        private String pQb;
        public String ReactivePowerB
        {
            get { return pQb; }
            set
            {
                pQb = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ReactivePowerB"));
            }
        }

        private String pQc;
        public String ReactivePowerC
        {
            get { return pQc; }
            set
            {
                pQc = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ReactivePowerC"));
            }
        }

        private String pQ;
        /// <summary>
        /// The ReactivePower total gets no notification when a phase value changes; only its own
        /// setter raises "ReactivePower".
        /// </summary>
        public String ReactivePower
        {
            get { return pQ; }
            set
            {
                pQ = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ReactivePower"));
            }
        }

        private String pSa;
        /// <summary>
        /// The apparent power properties follow the same per-phase pattern, each raising an event
        /// under its own exact property name.
        /// </summary>
        public String ApparentPowerA
        {
            get { return pSa; }
            set
            {
                pSa = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ApparentPowerA"));
            }
        }

        private String pSb;
        public String ApparentPowerB
        {
            get { return pSb; }
            set
            {
                pSb = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ApparentPowerB"));
            }
        }

        private String pSc;
        public String ApparentPowerC
        {
            get { return pSc; }
            set
            {
                pSc = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ApparentPowerC"));
            }
        }

        private String pS;
        /// <summary>
        /// The ApparentPower total is stored as given, with no check against the per-phase apparent
        /// powers.
        /// </summary>
        public String ApparentPower
        {
            get { return pS; }
            set
            {
                pS = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ApparentPower"));
            }
        }

        private String pAEd;
        /// <summary>
        /// The energy properties come in sets of four per kind: delivered, received, and their plus
        /// and minus combinations.
        /// </summary>
        public String ActiveEnergyDelivered
        {
            get { return pAEd; }
            set
            {
                pAEd = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ActiveEnergyDelivered"));
            }
        }

        private String pAEr;
        public String ActiveEnergyReceived
        {
            get { return pAEr; }
            set
            {
                pAEr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ActiveEnergyReceived"));
            }
        }

        private String pAEdpAEr;
        /// <summary>
        /// The plus and minus values are strings supplied by the caller. No arithmetic is done on
        /// the delivered and received fields, so a binding shows whatever was last assigned, even
        /// if it disagrees with them.
        /// </summary>
        public String ActiveEnergyDeliveredPlusReceived
        {
            get { return pAEdpAEr; }
            set
            {
                pAEdpAEr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ActiveEnergyDeliveredPlusReceived"));
            }
        }

        private String pAEdmAEr;
        /// <summary>
        /// Setting this does not touch ActiveEnergyDelivered or ActiveEnergyReceived; each of the
        /// four raises only its own name.
        /// </summary>
        public String ActiveEnergyDeliveredMinusReceived
        {
            get { return pAEdmAEr; }
            set
            {
                pAEdmAEr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ActiveEnergyDeliveredMinusReceived"));
            }
        }

        private String pREd;
        /// <summary>
        /// Reactive energy uses the same four-property layout as active energy, stored and
        /// announced independently.
        /// </summary>
        public String ReactiveEnergyDelivered
        {
            get { return pREd; }
            set
            {
                pREd = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ReactiveEnergyDelivered"));
            }
        }

        private String pREr;
        public String ReactiveEnergyReceived
        {
            get { return pREr; }
            set
            {
                pREr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ReactiveEnergyReceived"));
            }
        }

        private String pREdpREr;
        /// <summary>
        /// Like the active energy combinations, this is only a stored string, not computed from
        /// ReactiveEnergyDelivered and ReactiveEnergyReceived.
        /// </summary>
        public String ReactiveEnergyDeliveredPlusReceived
        {
            get { return pREdpREr; }
            set
            {
                pREdpREr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ReactiveEnergyDeliveredPlusReceived"));
            }
        }

        private String pREdmREr;
        public String ReactiveEnergyDeliveredMinusReceived
        {
            get { return pREdmREr; }
            set
            {
                pREdmREr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ReactiveEnergyDeliveredMinusReceived"));
            }
        }

        private String pApEd;
        /// <summary>
        /// Apparent energy completes the three energy groups with the same delivered and received
        /// pair.
        /// </summary>
        public String ApparentEnergyDelivered
        {
            get { return pApEd; }
            set
            {
                pApEd = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ApparentEnergyDelivered"));
            }
        }

        private String pApEr;
        public String ApparentEnergyReceived
        {
            get { return pApEr; }
            set
            {
                pApEr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ApparentEnergyReceived"));
            }
        }

        private String pApEdpApEr;
        /// <summary>
        /// The sum and difference for apparent energy are again caller-supplied strings with their
        /// own change events.
        /// </summary>
        public String ApparentEnergyDeliveredPlusReceived
        {
            get { return pApEdpApEr; }
            set
            {
                pApEdpApEr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ApparentEnergyDeliveredPlusReceived"));
            }
        }

        private String pApEdmApEr;
        public String ApparentEnergyDeliveredMinusReceived
        {
            get { return pApEdmApEr; }
            set
            {
                pApEdmApEr = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("ApparentEnergyDeliveredMinusReceived"));
            }
        }

        private String pTHDVa;
        /// <summary>
        /// The voltage THD properties cover each phase plus an overall VoltageThd, each notified
        /// separately.
        /// </summary>
        public String VoltageThdA
        {
            get { return pTHDVa; }
            set
            {
                pTHDVa = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("VoltageThdA"));
            }
        }

        private String pTHDVb;
        public String VoltageThdB
        {
            get { return pTHDVb; }
            set
            {
                pTHDVb = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("VoltageThdB"));
            }
        }

        private String pTHDVc;
        public String VoltageThdC
        {
            get { return pTHDVc; }
            set
            {
                pTHDVc = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("VoltageThdC"));
            }
        }

        private String pTHDV;
        /// <summary>
        /// VoltageThd is set on its own and is not derived from the per-phase THD values.
        /// </summary>
        public String VoltageThd
        {
            get { return pTHDV; }
            set
            {
                pTHDV = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("VoltageThd"));
            }
        }

        private String pTHDIa;
        /// <summary>
        /// The current THD properties follow the VoltageThd naming for each phase, but their
        /// overall value uses a different name.
        /// </summary>
        public String CurrentThdA
        {
            get { return pTHDIa; }
            set
            {
                pTHDIa = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("CurrentThdA"));
            }
        }

        private String pTHDIb;
        public String CurrentThdB
        {
            get { return pTHDIb; }
            set
            {
                pTHDIb = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("CurrentThdB"));
            }
        }

        private String pTHDIc;
        public String CurrentThdC
        {
            get { return pTHDIc; }
            set
            {
                pTHDIc = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("CurrentThdC"));
            }
        }

        private String pTHDI;
        /// <summary>
        /// The overall current THD is exposed as THDI, not CurrentThd, and its event carries
        /// "THDI", so a binding must use that exact name.
        /// </summary>
        public String THDI
        {
            get { return pTHDI; }
            set
            {
                pTHDI = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("THDI"));
            }
        }

        private String pPFa;
        /// <summary>
        /// The power factor properties hold one string per phase, each with its own event.
        /// </summary>
        public String PowerFactorA
        {
            get { return pPFa; }
            set
            {
                pPFa = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("PowerFactorA"));
            }
        }

        private String pPFb;
        public String PowerFactorB
        {
            get { return pPFb; }
            set
            {
                pPFb = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("PowerFactorB"));
            }
        }

        private String pPFc;
        public String PowerFactorC
        {
            get { return pPFc; }
            set
            {
                pPFc = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("PowerFactorC"));
            }
        }

        private String pPF;
        /// <summary>
        /// PowerFactor is stored as given and is not derived from the per-phase values here.
        /// </summary>
        public String PowerFactor
        {
            get { return pPF; }
            set
            {
                pPF = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("PowerFactor"));
            }
        }

        private String pEST;
        /// <summary>
        /// EnergySummaryTotal and EnergySummaryValue are independent strings; setting one raises no
        /// event for the other.
        /// </summary>
        public String EnergySummaryTotal
        {
            get { return pEST; }
            set
            {
                pEST = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("EnergySummaryTotal"));
            }
        }

        private String pESV;
        public String EnergySummaryValue
        {
            get { return pESV; }
            set
            {
                pESV = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("EnergySummaryValue"));
            }
        }

        private String pNEST;
        /// <summary>
        /// This property raises its event under the name NEST, so a binding must use that exact
        /// name.
        /// </summary>
        public String NEST
        {
            get { return pNEST; }
            set
            {
                pNEST = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("NEST"));
            }
        }

        private String pNESV;
        /// <summary>
        /// Raises its event under the name NESV, following the same store-then-post pattern as
        /// every other setter here.
        /// </summary>
        public String NESV
        {
            get { return pNESV; }
            set
            {
                pNESV = value;
                InvokePropertyChanged(new PropertyChangedEventArgs("NESV"));
            }
        }
        #endregion

        /// <summary>
        /// Read by every setter through InvokePropertyChanged. It stays null until
        /// SetSynchronizationContext is called, and setting any property before then throws
        /// NullReferenceException from the Post call.
        /// </summary>
        SynchronizationContext _syncContext = null;
        /// <summary>
        /// Pass the context of the thread on which handlers should run, for example
        /// SynchronizationContext.Current captured on that thread. Notifications already posted
        /// still go to the context they were posted to.
        /// </summary>
        public void SetSynchronizationContext(SynchronizationContext syncContext)
        {
            // Overwrites any earlier context without locking; setters that run afterwards post to
            // the new one.
            _syncContext = syncContext;
        }
    }
}
