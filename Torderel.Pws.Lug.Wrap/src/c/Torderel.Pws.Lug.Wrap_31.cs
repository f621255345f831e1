/*
 * Each internal class here subclasses one typed owner set from the PS namespace. Its DummyMethod
 * names the members of the matching owner-set type: CreateInstance from a wrapped native instance,
 * IsOfType and Upcast on the object viewed as OMObject, ReinterpretCast at four depths of the Base
 * chain, a parameterless CreateInstance, and ConvToSQL three Base steps down. No result is kept or
 * tested anywhere. If DummyMethod were called, every line would still run for real, including
 * creating a new instance and the SQL conversion.
 */
using System.Runtime.ExceptionServices;
namespace c
{
    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Betriebsstaette :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Betriebsstaette
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // this is first viewed as OwnerSetWrapperBase, so GetWrappedNativeInstance is
                // called through that type; the native instance it returns feeds the
                // CreateInstance overload that takes an instance.
                Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase.CreateInstance(((Torderel.Pws.Lug.Wrap.OwnerSetWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // IsOfType and Upcast both receive this converted to OMObject, and neither result
                // is used.
                Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast takes the same OMObject view as IsOfType.
                Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase.ReinterpretCast(this.Base);
                // The ReinterpretCast calls walk the Base chain one level deeper each time, from
                // this.Base down to four steps, passing a different level's object to each call.
                Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase.ReinterpretCast(this.Base.Base.Base);
                // Four steps is the deepest level reached here; ConvToSQL below uses three.
                Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.BetriebsstaetteOwnerSetBase.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Kostenstelle :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Kostenstelle
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // Here the cast targets KostenstelleWrapperBase rather than OwnerSetWrapperBase as
                // in the class above, so the native instance is read through that type before
                // KostenstelleOwnerSetBase.CreateInstance receives it.
                Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase.CreateInstance(((Torderel.Pws.Lug.Wrap.KostenstelleWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // The conversion to OMObject happens at the call site, and IsOfType's answer is
                // dropped.
                Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast likewise gets the OMObject view, and its result is dropped.
                Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase.ReinterpretCast(this.Base);
                // The second of four ReinterpretCast calls, each one Base level further from this.
                Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase.ReinterpretCast(this.Base.Base.Base);
                // this.Base.Base.Base.Base is the deepest argument passed.
                Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.KostenstelleOwnerSetBase.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Kostentraeger :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Kostentraeger
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // GetWrappedNativeInstance is reached through KostentraegerWrapperBase, and its
                // result goes straight into KostentraegerOwnerSetBase.CreateInstance, so an
                // overload taking that instance must exist for this to compile.
                Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase.CreateInstance(((Torderel.Pws.Lug.Wrap.KostentraegerWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // A type test against KostentraegerOwnerSetBase on this, seen as OMObject.
                Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast is handed the same OMObject view.
                Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase.ReinterpretCast(this.Base);
                Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase.ReinterpretCast(this.Base.Base);
                // Overload resolution for each ReinterpretCast depends on the static type of its
                // argument, so every depth can bind to a different overload.
                Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase.ReinterpretCast(this.Base.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.KostentraegerOwnerSetBase.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Mitarbeiter :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Mitarbeiter
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // MitarbeiterWrapperBase supplies the native instance passed on to
                // MitarbeiterOwnerSetBase.CreateInstance; whatever that call returns is discarded.
                Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase.CreateInstance(((Torderel.Pws.Lug.Wrap.MitarbeiterWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // IsOfType and Upcast take identical arguments and are called in that order.
                Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase.ReinterpretCast(this.Base);
                // Depths one through four all go to MitarbeiterOwnerSetBase.ReinterpretCast, never
                // to the cast of another owner set.
                Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase.ReinterpretCast(this.Base.Base.Base);
                // This is the deepest level; ConvToSQL is invoked at the third level, not the
                // fourth.
                Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.MitarbeiterOwnerSetBase.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_RestApiProtokoll :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_RestApiProtokoll
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // RestApiProtokollWrapperBase is the type through which the native instance is
                // read for the CreateInstance overload that takes an instance.
                Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase.CreateInstance(((Torderel.Pws.Lug.Wrap.RestApiProtokollWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // Both class-level checks here receive this converted to OMObject.
                Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // The Upcast result is unused, as everywhere in DummyMethod.
                Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase.ReinterpretCast(this.Base);
                // ReinterpretCast again at increasing depths, mirroring the other classes so each
                // owner-set type is referenced the same way.
                Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase.ReinterpretCast(this.Base.Base.Base);
                // Four Base steps from this is the end of the chain walked here.
                Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.RestApiProtokollOwnerSetBase.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Grundurlaubsanspruch :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Grundurlaubsanspruch
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // Through GrundurlaubsanspruchWrapperBase, GetWrappedNativeInstance supplies the
                // argument to GrundurlaubsanspruchOwnerSetBase.CreateInstance.
                Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase.CreateInstance(((Torderel.Pws.Lug.Wrap.GrundurlaubsanspruchWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // this, viewed as OMObject, is tested against GrundurlaubsanspruchOwnerSetBase.
                Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast receives the identical OMObject view.
                Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase.ReinterpretCast(this.Base);
                // Like its siblings, this line passes one level deeper than the previous
                // ReinterpretCast.
                Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase.ReinterpretCast(this.Base.Base.Base);
                // Ends the ReinterpretCast sequence; the parameterless CreateInstance and
                // ConvToSQL follow.
                Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.GrundurlaubsanspruchOwnerSetBase.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Hist_MA_Kost_Verteilungen :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Hist_MA_Kost_Verteilungen
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // The class is named after Hist_MA_Kost_Verteilungen, but the members used live on
                // HistMaKostVerteilungenWrapperBase and HistMaKostVerteilungenOwnerSetBase, so a
                // search by the typed name alone will not find them.
                Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase.CreateInstance(((Torderel.Pws.Lug.Wrap.HistMaKostVerteilungenWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // IsOfType on the OMObject view of this; the result is ignored.
                Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast on the same view.
                Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase.ReinterpretCast(this.Base);
                // Every ReinterpretCast here targets HistMaKostVerteilungenOwnerSetBase.
                Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase.ReinterpretCast(this.Base.Base.Base);
                // The deepest ReinterpretCast argument, four Base steps below this.
                Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.HistMaKostVerteilungenOwnerSetBase.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Festbe_abzug :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Festbe_abzug
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // Pairs the typed owner set Festbe_abzug with FixedDeductionWrapperBase for the
                // native instance and FixedDeductionOwnerSet for creation; from here on, the names
                // used end in OwnerSet rather than OwnerSetBase.
                Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet.CreateInstance(((Torderel.Pws.Lug.Wrap.FixedDeductionWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // A type test on the OMObject view against FixedDeductionOwnerSet.
                Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast with the same argument; the result is dropped.
                Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet.ReinterpretCast(this.Base);
                // The second ReinterpretCast depth for FixedDeductionOwnerSet.
                Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet.ReinterpretCast(this.Base.Base.Base);
                // The fourth depth; with this the cast sequence is complete.
                Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.FixedDeductionOwnerSet.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Beschaeftigungszeitraum :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Beschaeftigungszeitraum
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // Beschaeftigungszeitraum maps to EmploymentPeriodWrapperBase and
                // EmploymentPeriodOwnerSet; the native instance read through the former is passed
                // to the latter's CreateInstance.
                Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet.CreateInstance(((Torderel.Pws.Lug.Wrap.EmploymentPeriodWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // IsOfType receives this as OMObject, and its result is not branched on.
                Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast follows with the same argument.
                Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet.ReinterpretCast(this.Base);
                // ReinterpretCast one step deeper than the line above.
                Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet.ReinterpretCast(this.Base.Base.Base);
                // Four Base steps: the last ReinterpretCast here.
                Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.EmploymentPeriodOwnerSet.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Ges_KK_Zuordnung :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Ges_KK_Zuordnung
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // For Ges_KK_Zuordnung the wrapper base is HealthInsuranceWrapperBase and the
                // owner set is HealthInsuranceOwnerSet; the native instance links the two through
                // CreateInstance.
                Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet.CreateInstance(((Torderel.Pws.Lug.Wrap.HealthInsuranceWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // A type check on the OMObject view; the outcome is unused.
                Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast on that view; the outcome is unused.
                Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet.ReinterpretCast(this.Base);
                // Depth two of the ReinterpretCast walk.
                Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet.ReinterpretCast(this.Base.Base.Base);
                // Depth four, the last one.
                Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.HealthInsuranceOwnerSet.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Std_Tages_Faktoren :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Std_Tages_Faktoren
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // Std_Tages_Faktoren pairs with StandardDailyFactorsWrapperBase and
                // StandardDailyFactorsOwnerSet in the same instance-creation call as the other
                // classes.
                Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet.CreateInstance(((Torderel.Pws.Lug.Wrap.StandardDailyFactorsWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // this, as OMObject, is tested against StandardDailyFactorsOwnerSet.
                Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast of the same OMObject view.
                Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet.ReinterpretCast(this.Base);
                // Two, three and four Base steps follow on this line and the next two.
                Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet.ReinterpretCast(this.Base.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.StandardDailyFactorsOwnerSet.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Lohnart :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Lohnart
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // The Lohnart owner set reads its native instance through WageTypeWrapperBase and
                // hands it to WageTypeOwnerSet.CreateInstance.
                Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet.CreateInstance(((Torderel.Pws.Lug.Wrap.WageTypeWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // IsOfType against WageTypeOwnerSet, taking this converted to OMObject.
                Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast with the same converted value.
                Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet.ReinterpretCast(this.Base);
                // Deeper levels of the Base chain, as in every class in this file.
                Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet.ReinterpretCast(this.Base.Base.Base);
                // The deepest level passed; ConvToSQL further down stops one level short of it.
                Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.WageTypeOwnerSet.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }


    /// <summary>
    /// A dummy class
    /// </summary>

    internal class dummy_references_for_dotnet_metadata_class_OMTypedOwnerSet_Lohnartenname :
    Torderel.Pws.Lug.Wrap.PS.OMTypedOwnerSet_Lohnartenname
    {
        /// <summary>
        /// Ensures that all required metadata is attached.
        /// </summary>
        public void DummyMethod()
        {
            // Instance methods
            {
                // Lohnartenname is served by WageTypeNameWrapperBase and WageTypeNameOwnerSet,
                // distinct from the WageType pair used for Lohnart just above.
                Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet.CreateInstance(((Torderel.Pws.Lug.Wrap.WageTypeNameWrapperBase)this).GetWrappedNativeInstance());
            }

            // Class methods
            {
                // A type test through WageTypeNameOwnerSet on the OMObject view.
                Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet.IsOfType((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // Upcast through WageTypeNameOwnerSet; the result is discarded.
                Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet.Upcast((Torderel.Pws.Lug.Wrap.OM.OMObject)this);
                // cast-functions ignored.
                Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet.ReinterpretCast(this.Base);
                // ReinterpretCast at two Base steps.
                Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet.ReinterpretCast(this.Base.Base);
                Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet.ReinterpretCast(this.Base.Base.Base);
                // Four steps, closing the ReinterpretCast walk before the parameterless
                // CreateInstance and ConvToSQL, the last calls in this file.
                Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet.ReinterpretCast(this.Base.Base.Base.Base);

                //!!! Looks like creator method.
                Torderel.Pws.Lug.Wrap.OM.WageTypeNameOwnerSet.CreateInstance();

                //!!! Looks like method for database purpose.
                this.Base.Base.Base.ConvToSQL();
            }
        }
    }
}
