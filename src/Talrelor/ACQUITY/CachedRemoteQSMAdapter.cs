/*
 * Wraps a remote QSM pump object behind the IRemoteQSM family of interfaces, on top of the caching
 * base CachedRemoteAdapter2. OnInitialize must run first, because it stores the remote in
 * iRemoteQSM and every pass-through member dereferences that field. Members take one of four
 * routes. Properties tagged RegularUpdate or SingleUpdate read through base.GetValue, while other
 * properties go straight to the remote. Most void commands are packed into an object array for
 * base.TriggerMethodCall, every method that returns a value calls the remote directly, and the
 * vent valve move is handed to base.QueueBackgroundTask. SetSerialNumber combines two routes: it
 * calls the remote and then asks the base to update PumpConfig.
 */
using System.Runtime.CompilerServices;
using Talrelor.ACQUITY;
using Talrelor.ACQUITY.Remote;

namespace Talrelor.ACQUITY
{
    /// <summary>
    /// IRemoteQSM is listed alongside the other interfaces. Several members cast iRemoteQSM to
    /// IInstrumentBase3, IPumpBase3, IInstrumentInterfaces, ILeakDetector or IRemoteStartup to
    /// reach a member through that interface.
    /// </summary>
    public class CachedRemoteQSMAdapter : CachedRemoteAdapter2, IRemoteQSM, IInstrumentBase3, IInstrumentBase2, IInstrumentBase, IPumpBase3, IPumpBase2, IPumpBase, IInstrumentInterfaces, ILeakDetector, IRemoteStartup
    {
        /// <summary>
        /// The base setup runs before the typed reference is stored. If the remote is not an
        /// IRemoteQSM, the as cast yields null and every member that reads iRemoteQSM throws
        /// NullReferenceException; members that go only through base methods do not touch the
        /// field.
        /// </summary>
        protected override void OnInitialize(IInstrumentBase iRemote)
        {
            base.OnInitialize(iRemote);
            this.iRemoteQSM = (iRemote as IRemoteQSM);
        }

        public string DefaultRoleName
        {
            get
            {
                // Read from the remote on each access with nothing held here, unlike the GetValue
                // properties further down.
                return this.iRemoteQSM.DefaultRoleName;
            }
        }

        public float FlowRampRate
        {
            get
            {
                return this.iRemoteQSM.FlowRampRate;
            }
            set
            {
                // The setter writes to the remote directly, not through TriggerPropertySet as
                // IsPrimaryFlow does. SetFlowRampRate reaches the remote the same way but returns
                // the remote's bool.
                this.iRemoteQSM.FlowRampRate = value;
            }
        }

        public float HighPressureLimit
        {
            get
            {
                return this.iRemoteQSM.HighPressureLimit;
            }
            set
            {
                this.iRemoteQSM.HighPressureLimit = value;
            }
        }

        public string IcsStatus
        {
            get
            {
                // The as cast reaches IcsStatus through IInstrumentBase3. If the remote object
                // does not implement that interface, the cast gives null and the read throws.
                return (this.iRemoteQSM as IInstrumentBase3).IcsStatus;
            }
        }

        [RegularUpdate]
        public bool IsError
        {
            // GetValue receives no property name, so the getter is marked NoInlining to stay a
            // separate method when the JIT compiles its caller. The same attribute appears on
            // every GetValue accessor, on the IsPrimaryFlow setter and on the four commands that
            // pass an empty argument array.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<bool>();
            }
        }

        [RegularUpdate]
        public bool IsInitializing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<bool>();
            }
        }

        [RegularUpdate]
        public bool IsInterruptableFunction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<bool>();
            }
        }

        public bool IsPumpPriming
        {
            get
            {
                return this.iRemoteQSM.IsPumpPriming;
            }
        }

        [RegularUpdate]
        public bool IsSealWashPumpPriming
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<bool>();
            }
        }

        /// <summary>
        /// Marked SingleUpdate rather than RegularUpdate. SetSerialNumber asks the base by name for
        /// another update of this property after changing the serial number.
        /// </summary>
        [SingleUpdate]
        public string PumpConfig
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<string>();
            }
        }

        public string PumpIcsStatus
        {
            get
            {
                return this.iRemoteQSM.PumpIcsStatus;
            }
        }

        [SingleUpdate]
        public string PumpName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<string>();
            }
        }

        [RegularUpdate]
        public string PumpStatusXml
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<string>();
            }
        }

        [RegularUpdate]
        public bool IsFlowing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<bool>();
            }
        }

        public float Rate
        {
            get
            {
                // Rate is reached through IPumpBase3, with the same null-cast behaviour as
                // IcsStatus.
                return (this.iRemoteQSM as IPumpBase3).Rate;
            }
        }

        public INSTRUMENTIFCLib.IInstrument2 InstrumentInterface
        {
            get
            {
                // Returns the interop object as the remote provides it on each call. The same
                // holds for DetectorInterface and AutosamplerInterface.
                return (this.iRemoteQSM as IInstrumentInterfaces).InstrumentInterface;
            }
        }

        public INSTRUMENTIFCLib.IDetector DetectorInterface
        {
            get
            {
                return (this.iRemoteQSM as IInstrumentInterfaces).DetectorInterface;
            }
        }

        public INSTRUMENTIFCLib.IAutoSampler AutosamplerInterface
        {
            get
            {
                return (this.iRemoteQSM as IInstrumentInterfaces).AutosamplerInterface;
            }
        }

        [RegularUpdate]
        public bool IsPrimaryFlow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.GetValue<bool>();
            }
            // The setter passes only the value to TriggerPropertySet, so it is kept NoInlining
            // like the getter. It does not write the isPrimaryFlow field here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.TriggerPropertySet(value);
            }
        }

        public string FlowXml
        {
            get
            {
                // Both accessors of FlowXml go through the IPumpBase3 cast on every access.
                return (this.iRemoteQSM as IPumpBase3).FlowXml;
            }
            set
            {
                (this.iRemoteQSM as IPumpBase3).FlowXml = value;
            }
        }

        public float[] Composition
        {
            get
            {
                return (this.iRemoteQSM as IPumpBase3).Composition;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AbortPump()
        {
            // An empty array, not null, stands for a call with no arguments. ResetNVRam, ResetPump
            // and StopFlow use the same form.
            base.TriggerMethodCall(new object[0]);
        }

        public void EnableLeakDetector(bool enable)
        {
            // Arguments go into the array in parameter order and value types are boxed to object;
            // here the bool enable is the only element.
            base.TriggerMethodCall(new object[]
            {
                enable
            });
        }

        public bool GetAutomaticPrimeConfiguration(out float flowRate, out float timePerSolvent)
        {
            // Both out values come straight from the remote call, and its bool result is returned
            // unchanged.
            return this.iRemoteQSM.GetAutomaticPrimeConfiguration(out flowRate, out timePerSolvent);
        }

        public bool GetDiagnosticData(out string resultsXml)
        {
            return this.iRemoteQSM.GetDiagnosticData(out resultsXml);
        }

        public bool GetLeakTestResults(out string resultsXml)
        {
            return this.iRemoteQSM.GetLeakTestResults(out resultsXml);
        }

        public bool GetNoFlowShutdownConfiguration(out int timeLimit)
        {
            return this.iRemoteQSM.GetNoFlowShutdownConfiguration(out timeLimit);
        }

        public void MovePlunger(ServerLibEnum.QSM_PLUNGERS plunger, ServerLibEnum.QSM_PLUNGER_DIRECTIONS plungerDirection)
        {
            // Two enum elements in parameter order, plunger first and direction second.
            base.TriggerMethodCall(new object[]
            {
                plunger,
                plungerDirection
            });
        }

        public bool PerformLeakTest(float accTargetPressure, ServerLibEnum.QSM_SOLVENTS solvent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS ssvPosition, float primeMinutes, ServerLibEnum.QSM_LEAK_TEST_END_POINTS endPoint, int testRetriesMax)
        {
            return this.iRemoteQSM.PerformLeakTest(accTargetPressure, solvent, ssvPosition, primeMinutes, endPoint, testRetriesMax);
        }

        public bool PerformSystemLeakTest(float setPressure, bool pumpChecked)
        {
            return this.iRemoteQSM.PerformSystemLeakTest(setPressure, pumpChecked);
        }

        public void PrimePump(float duration, bool[] solventA, bool[] solventB, bool[] solventC, bool[] solventD, bool primeSealWash)
        {
            // The four bool arrays are stored in the object array as references, so the base sees
            // those same arrays, not copies. The float duration and bool primeSealWash are boxed.
            base.TriggerMethodCall(new object[]
            {
                duration,
                solventA,
                solventB,
                solventC,
                solventD,
                primeSealWash
            });
        }

        public bool PrimePumpEx(bool primeBySolventLine, bool primeALine, bool primeBLine, bool primeCLine, bool[] primeDLine, float durationPerLine, bool primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS primeDPosition, float duration, float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS finalDPosition)
        {
            // Unlike PrimePump, this calls the remote directly and returns its bool. All nineteen
            // arguments pass in declared order.
            return this.iRemoteQSM.PrimePumpEx(primeBySolventLine, primeALine, primeBLine, primeCLine, primeDLine, durationPerLine, primeByComposition, primeAPercent, primeBPercent, primeCPercent, primeDPercent, primeDPosition, duration, finalFlowRate, finalAPercent, finalBPercent, finalCPercent, finalDPercent, finalDPosition);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetNVRam()
        {
            base.TriggerMethodCall(new object[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetPump()
        {
            base.TriggerMethodCall(new object[0]);
        }

        public bool RunWashPlungersDiagnostic()
        {
            return this.iRemoteQSM.RunWashPlungersDiagnostic();
        }

        public bool SetAutomaticPrimeConfiguration(float flowRate, float timePerSolvent)
        {
            return this.iRemoteQSM.SetAutomaticPrimeConfiguration(flowRate, timePerSolvent);
        }

        public bool SetClockTime(uint time)
        {
            return this.iRemoteQSM.SetClockTime(time);
        }

        public void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD)
        {
            // The base gets no method name, only five boxed floats. This overload differs from the
            // seven-argument SetFlow only in array length.
            base.TriggerMethodCall(new object[]
            {
                flow,
                percentA,
                percentB,
                percentC,
                percentD
            });
        }

        public void SetFlow(float flow, float percentA, float percentB, float percentC, float percentD, float flowRamp, float maxPressure)
        {
            // Seven elements: the five from the shorter overload, then flowRamp and maxPressure in
            // that order. The array is positional, so a reordered parameter list must be mirrored
            // here.
            base.TriggerMethodCall(new object[]
            {
                flow,
                percentA,
                percentB,
                percentC,
                percentD,
                flowRamp,
                maxPressure
            });
        }

        public bool SetFlowRampRate(float flowRampRate)
        {
            return this.iRemoteQSM.SetFlowRampRate(flowRampRate);
        }

        public void SetFlowAndValve(float flow, float percentA, float percentB, float percentC, float percentD, int position)
        {
            // The sixth element, position, is a plain int and not one of the valve enums used
            // elsewhere.
            base.TriggerMethodCall(new object[]
            {
                flow,
                percentA,
                percentB,
                percentC,
                percentD,
                position
            });
        }

        public void SetMixerVolume(float volumemixer1, float volumemixer2)
        {
            base.TriggerMethodCall(new object[]
            {
                volumemixer1,
                volumemixer2
            });
        }

        public bool PrimePumpEx2(bool primeBySolventLine, bool primeALine, bool primeBLine, bool primeCLine, bool[] primeDLine, float durationPerLine, bool primeByComposition, float primeAPercent, float primeBPercent, float primeCPercent, float primeDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS primeDPosition, float duration, float finalFlowRate, float finalAPercent, float finalBPercent, float finalCPercent, float finalDPercent, ServerLibEnum.QSM_SOLVENT_SELECTION_VALVE_POSITIONS finalDPosition, int mixerPosition)
        {
            // Takes the same nineteen arguments as PrimePumpEx, with mixerPosition appended last.
            return this.iRemoteQSM.PrimePumpEx2(primeBySolventLine, primeALine, primeBLine, primeCLine, primeDLine, durationPerLine, primeByComposition, primeAPercent, primeBPercent, primeCPercent, primeDPercent, primeDPosition, duration, finalFlowRate, finalAPercent, finalBPercent, finalCPercent, finalDPercent, finalDPosition, mixerPosition);
        }

        public bool SetGPV(ServerLibEnum.QSM_SOLVENTS valveToOpen)
        {
            return this.iRemoteQSM.SetGPV(valveToOpen);
        }

        public bool SetHighPressureLimit(float highPressureLimit)
        {
            return this.iRemoteQSM.SetHighPressureLimit(highPressureLimit);
        }

        public void SetLitersPumped(float liters)
        {
            // A single boxed float, like SetLitersPumpedThreshold below.
            base.TriggerMethodCall(new object[]
            {
                liters
            });
        }

        public void SetLitersPumpedThreshold(float threshold)
        {
            base.TriggerMethodCall(new object[]
            {
                threshold
            });
        }

        public bool SetNoFlowShutdownConfiguration(int timeLimit)
        {
            return this.iRemoteQSM.SetNoFlowShutdownConfiguration(timeLimit);
        }

        public bool SetRole(ServerLibEnum.QSM_ROLES role)
        {
            return this.iRemoteQSM.SetRole(role);
        }

        public void SetSealWash(bool bOn)
        {
            base.TriggerMethodCall(new object[]
            {
                bOn
            });
        }

        public bool SetSerialNumber(string serialNumber)
        {
            // The remote call comes first, so the PumpConfig update requested next follows the
            // serial number change.
            bool result = this.iRemoteQSM.SetSerialNumber(serialNumber);
            // Requested whatever result the remote gave, so a failed set still triggers the
            // update. The two strings are the property name and its camelCase field name as
            // declared in this class.
            base.TriggerSingleUpdate("PumpConfig", "pumpConfig");
            return result;
        }

        public bool SetSolventSelectionValvePosition(ServerLibEnum.QSM_SOLVENTS valve, int position)
        {
            return this.iRemoteQSM.SetSolventSelectionValvePosition(valve, position);
        }

        public void SetSparge(bool isSparge, float solventA, float solventB, float solventC, float solventD, float initialCycle, float minutes, float normalCycle)
        {
            base.TriggerMethodCall(new object[]
            {
                isSparge,
                solventA,
                solventB,
                solventC,
                solventD,
                initialCycle,
                minutes,
                normalCycle
            });
        }

        public void SetVentValvePosition(ServerLibEnum.QSM_VENT_VALVE_STATES position)
        {
            // Unlike the other commands, this passes a delegate to QueueBackgroundTask with
            // position as its state. The remote call happens inside the delegate rather than in
            // this method, and the string goes along with the task as its failure text.
            base.QueueBackgroundTask(delegate (object state)
            {
                // The state arrives as object, so the boxed enum is cast back to
                // QSM_VENT_VALVE_STATES. A state of another type would throw InvalidCastException
                // inside the delegate.
                ServerLibEnum.QSM_VENT_VALVE_STATES position2 = (ServerLibEnum.QSM_VENT_VALVE_STATES)state;
                this.iRemoteQSM.SetVentValvePosition(position2);
            }, position, "Could not set valve position");
        }

        public void SetWPCRoleName(int roleNumber, string roleName)
        {
            base.TriggerMethodCall(new object[]
            {
                roleNumber,
                roleName
            });
        }

        public bool StopPump()
        {
            // Returns the remote's bool directly, whereas StopFlow goes through TriggerMethodCall
            // and returns nothing.
            return this.iRemoteQSM.StopPump();
        }

        /// <summary>
        /// A void method that still calls the remote directly through IRemoteStartup instead of
        /// TriggerMethodCall. With no return value, a failure can surface only as an exception.
        /// </summary>
        public void StoreSettings(bool isAMT, bool isShutdown, string xml)
        {
            (this.iRemoteQSM as IRemoteStartup).StoreSettings(isAMT, isShutdown, xml);
        }

        public string RestoreSettings(bool isAMT, bool isShutdown)
        {
            // Returns the remote's string for the same two flags that StoreSettings takes.
            return (this.iRemoteQSM as IRemoteStartup).RestoreSettings(isAMT, isShutdown);
        }

        public bool SupportsSystemLeakTest()
        {
            return this.iRemoteQSM.SupportsSystemLeakTest();
        }

        public bool TellSMToExitDiagnosticMode()
        {
            return this.iRemoteQSM.TellSMToExitDiagnosticMode();
        }

        public string WPCRoleName(int roleNumber)
        {
            // Reading a role name goes to the remote directly, while SetWPCRoleName sends its two
            // arguments through TriggerMethodCall.
            return this.iRemoteQSM.WPCRoleName(roleNumber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopFlow()
        {
            base.TriggerMethodCall(new object[0]);
        }

        public void FlowRate(bool on)
        {
            // One boxed bool, on, is the only element.
            base.TriggerMethodCall(new object[]
            {
                on
            });
        }

        public IMobilePhase InitialFlowFromMethod(string methodXml)
        {
            // The method XML passes through IPumpBase3 unchanged, and the remote's IMobilePhase is
            // returned as is.
            return (this.iRemoteQSM as IPumpBase3).InitialFlowFromMethod(methodXml);
        }

        public void EnableConfig(bool enable, int index)
        {
            // The array keeps parameter order, enable and then index. Config and State read by the
            // same index straight from the remote through ILeakDetector.
            base.TriggerMethodCall(new object[]
            {
                enable,
                index
            });
        }

        public LeakDetectorConfig Config(int index)
        {
            return (this.iRemoteQSM as ILeakDetector).Config(index);
        }

        public LeakDetectorState State(int index)
        {
            return (this.iRemoteQSM as ILeakDetector).State(index);
        }

        public bool StartDegasserHealthCheck(bool primeSolventLineA, bool primeSolventLineB, bool primeSolventLineC, bool[] primeSolventLineD, bool ssvEnabled, float duration)
        {
            // Starts the check on the remote and returns its bool. GetDegasserHealthCheckResult
            // fetches the XML result through a separate direct call.
            return this.iRemoteQSM.StartDegasserHealthCheck(primeSolventLineA, primeSolventLineB, primeSolventLineC, primeSolventLineD, ssvEnabled, duration);
        }

        public bool GetDegasserHealthCheckResult(out string resultsXml)
        {
            return this.iRemoteQSM.GetDegasserHealthCheckResult(out resultsXml);
        }

        /// <summary>
        /// Assigned only in OnInitialize, and null until that runs.
        /// </summary>
        protected IRemoteQSM iRemoteQSM = null;

        /// <summary>
        /// Each field below is its property's name in camelCase. SetSerialNumber spells out that
        /// pairing for PumpConfig and pumpConfig.
        /// </summary>
        protected bool isError = default(bool);

        protected bool isInitializing = default(bool);

        protected bool isInterruptableFunction = default(bool);

        protected bool isSealWashPumpPriming = default(bool);

        protected string pumpConfig = default(string);

        protected string pumpName = default(string);

        protected string pumpStatusXml = default(string);

        protected bool isFlowing = default(bool);

        /// <summary>
        /// Pairs with IsPrimaryFlow, the only GetValue property that also has a setter.
        /// </summary>
        protected bool isPrimaryFlow = default(bool);
    }
}
