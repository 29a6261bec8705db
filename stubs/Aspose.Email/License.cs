// Stand-in for Aspose.Email's licence check (Aspose.Email.License): no licence server or key is to be
// had, so it always refuses.
using System;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The licence is not valid.");
        }
    }
}
