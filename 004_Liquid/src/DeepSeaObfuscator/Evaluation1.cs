/*
 * Declares an internal attribute that holds one warning string, set once by its constructor.
 */
using System;
using System.Resources;
using System.Windows;

namespace DeepSeaObfuscator {
    internal sealed class Evaluation1 : Attribute {
        internal readonly string Warning;

        internal Evaluation1(string warning) {
            Warning = warning;
        }
    }
}
