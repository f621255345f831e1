/*
 * Stand-in for the native payroll engine: its processes (VORG) and the vectors of their parameter records. A
 * process runs the work of its class on Start or Execute, with the parameter records it was given; it writes what
 * it did and what failed into its protocol. A class the engine has no work for ends with an error in the protocol.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LugEngine
{
    public class Process : EngineObject
    {
        private static int lastNumber;

        /// <summary>The work of each process class, by class name.</summary>
        public static readonly Dictionary<string, Action<Process>> Work = new Dictionary<string, Action<Process>>
        {
            { "VgNeuanlageMitarbeiter", DataExchangeWork.NeuanlageMitarbeiter },
            { "VgLugovSofortmeldungImportieren", DataExchangeWork.SofortmeldungImportieren },
        };

        public Process(string[] types, Aggregate paramIn, Aggregate paramOut) : base(types)
        {
            this.ParamIn = paramIn;
            this.ParamOut = paramOut;
            this.Number = ++lastNumber;
        }

        public Aggregate ParamIn { get; }

        public Aggregate ParamOut { get; }

        public int Number { get; }

        public List<string> Protocol { get; } = new List<string>();

        public bool ProtocolHasErrors { get; private set; }

        public bool Started { get; private set; }

        /// <summary>Starts the process, which runs its work at once (as Execute does).</summary>
        public void Start()
        {
            this.Started = true;
            this.ParamOut?.SetText("m_VorgangsNr", this.Number.ToString(System.Globalization.CultureInfo.InvariantCulture));
            this.Execute();
        }

        public bool IsSilent()
        {
            return this.ParamIn?.GetText("m_bSilentModus") == "1";
        }

        /// <summary>Whether the engine has work for the process's class and a data path is open.</summary>
        public bool IsExecutable()
        {
            var executable = Database.Current != null && this.Types.Any(Work.ContainsKey);
            this.ParamOut?.SetText("m_bIsExecuteableErfolgreich", executable ? "1" : "0");
            return executable;
        }

        public void Execute()
        {
            var work = this.Types.Where(Work.ContainsKey).Select(t => Work[t]).FirstOrDefault();
            if (work == null || Database.Current == null)
            {
                this.Error(string.Format("Der Vorgang {0} kann nicht ausgeführt werden.", this.TypeName));
                return;
            }
            work(this);
        }

        public void Error(string text)
        {
            this.Protocol.Add(text);
            this.ProtocolHasErrors = true;
            this.ParamOut?.SetText("m_bVerarbeitungsprotokollAnzeigen", "1");
            MessageList.Error(ProcessMessage, text);
        }

        public const int ProcessMessage = 330;
    }

    /// <summary>A vector of pointers to records; the flag whether it deletes its elements lies at the offset in its block.</summary>
    public class Vector : Block
    {
        private readonly int flagOffset;
        private readonly bool deleteElements;

        public Vector(string[] types, int flagOffset, bool deleteElements) : base(types)
        {
            this.flagOffset = flagOffset;
            this.deleteElements = deleteElements;
        }

        public List<EngineObject> Items { get; } = new List<EngineObject>();

        public override void AfterAlloc(IntPtr block)
        {
            this.WriteByte(this.flagOffset, (byte)(this.deleteElements ? 1 : 0));
        }

        public void RemoveLast()
        {
            if (this.Items.Count > 0)
            {
                this.Items.RemoveAt(this.Items.Count - 1);
            }
        }
    }
}
