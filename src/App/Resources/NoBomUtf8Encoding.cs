using System.Text;

namespace App.Resources
{
    /// <summary>
    /// GetPreamble returns an empty array, so writers emit no byte-order mark.
    /// </summary>
    public class NoBomUtf8Encoding : UTF8Encoding
    {
        /// <summary>
        ///  just use non byte-order-marked UTF8
        /// </summary>
        public NoBomUtf8Encoding()
            : base(encoderShouldEmitUTF8Identifier: false) { }
    }

}
