// The project's JSON sample record kept in JalvevanResult's download/upload sample
// columns. Nothing in the scripts reads or writes its fields, so it declares none.
using System;

namespace Jalvevan.Store.DataModel {

    [Serializable]
    public class ThroughputSample {
    }

}
