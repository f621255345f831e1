/*
 * Forwards progress reports to a progress-bar callback, optionally rescaling the value first
 * through Transform.
 */
using System;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// Progress delegation helper class.
    /// </summary>
    internal class ProgressProxy
    {
        /// <summary>
        /// Set only by the constructor and may be null, in which case Advance does nothing and
        /// Transform is never called.
        /// </summary>
        private UpdateProgressBar AdvanceDelegate { get; set; }
        /// <summary>
        /// Optional mapping applied to each value before forwarding. For example, v =&gt; 0.5f + v
        /// / 2 turns 0.4 into 0.7, placing the report in the upper half of the bar.
        /// </summary>
        public Func<float, float> Transform { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressProxy"/> class.
        /// </summary>
        /// <param name="progressAdvanceDelegate">The progress advance delegate.</param>
        public ProgressProxy(UpdateProgressBar progressAdvanceDelegate)
        {
            this.AdvanceDelegate = progressAdvanceDelegate;
        }

        /// <summary>
        /// Advances the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="text">The text.</param>
        public void Advance(float value, string text)
        {
            var action = this.AdvanceDelegate;

            if (action != null)
            {
                value = this.Transform != null ? this.Transform(value) : value;

                action(value, text);
            }
        }
    }
}
