/*
 * Lets License values be matched in hashed collections when all five fields agree, with the
 * license code compared ignoring case.
 */
using Quantum.Server.Configuration;

using System;
using System.Collections.Generic;

namespace Quantum.Server {
  /// <summary>
  /// Case-insensitive license comparer
  /// </summary>
  class CaseInsensitiveLicenseEqualityComparer : IEqualityComparer<License> {
    public bool Equals(License x, License y) {
      // A null LicenseCode on x makes the result false, even when y's code is also null.
      return
        x.ConnectedPeopleLimit == y.ConnectedPeopleLimit &&
        x.End == y.End &&
        (x.LicenseCode?.Equals(y.LicenseCode, StringComparison.OrdinalIgnoreCase) == true) &&
        x.ServiceMode == y.ServiceMode &&
        x.Start == y.Start;
    }

    public int GetHashCode(License obj) {
      return (obj.ConnectedPeopleLimit, obj.End, obj.LicenseCode?.Trim().ToUpperInvariant(), obj.ServiceMode, obj.Start).GetHashCode();
    }
  }
}
