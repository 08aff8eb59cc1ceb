// The project's test-engine error: the engine's error code and description.
using System;

namespace Jalvevan.Util {

    public class JalvevanEngineException : Exception {

        public JalvevanEngineException(int code, string message) : base(message) {
            Code = code;
        }

        public int Code { get; private set; }
    }
}
