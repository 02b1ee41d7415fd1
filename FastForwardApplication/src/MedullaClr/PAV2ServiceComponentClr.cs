using System;
using System.ComponentModel;
using melveLia.pApplication;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// Product activation (version 2): registers the product's <see cref="IProductActivaten"/> in the application
    /// service. A serial number is confirmed by the licence server; until then the product is a tryout.
    /// </summary>
    public class PAV2ServiceComponentClr : Component, ISupportInitialize
    {
        /// <summary>
        /// Starts true, so setting ApplicationService in code registers at once. Between BeginInit
        /// and EndInit, registration waits for EndInit, after the product properties are set.
        /// </summary>
        private bool Initialized = true;
        private ApplicationServiceComponent mApplicationService;
        private readonly ProductActivation mActivation;

        public PAV2ServiceComponentClr()
        {
            // One activation object for the component's life. It reads the product properties from
            // the owner at each AddSerial, so they may change after registration.
            mActivation = new ProductActivation(this);
        }

        public PAV2ServiceComponentClr(IContainer container) : this()
        {
            container.Add(this);
        }

        public void BeginInit()
        {
            Initialized = false;
        }

        public void EndInit()
        {
            Initialized = true;
            Register();
        }

        /// <summary>The application service that holds the product activation.</summary>
        [Category("Linking")]
        public ApplicationServiceComponent ApplicationService
        {
            get { return mApplicationService; }
            set
            {
                mApplicationService = value;
                if (Initialized)
                {
                    Register();
                }
            }
        }

        [Category("Product")]
        public int ProductID { get; set; }

        [Category("Product")]
        public int IvKeyID { get; set; }

        [Category("Product")]
        public string ProductName { get; set; }

        /// <summary>The product version times 1000 (1000: version 1.000).</summary>
        [Category("Product")]
        public int ProductVersion1000 { get; set; }

        /// <summary>Where the licence is kept (HKEY_CURRENT_USER).</summary>
        [Category("Product")]
        public string RegistryPath { get; set; }

        /// <summary>True: an activation may be moved to another computer.</summary>
        [Category("Product")]
        public bool Deactivateable { get; set; }

        private void Register()
        {
            // Nothing is registered while the component is in the designer.
            if (mApplicationService != null && !DesignMode)
            {
                mApplicationService.RegisterInterface(typeof(IProductActivaten), mActivation);
            }
        }

        /// <summary>The product activation: a tryout until the licence server confirms a serial number.</summary>
        public class ProductActivation : IProductActivaten
        {
            private readonly PAV2ServiceComponentClr mOwner;
            /// <summary>
            /// Every instance starts as a tryout; only a confirmed AddSerial makes it Full.
            /// </summary>
            private LicenseKind mLicensedAs = LicenseKind.Tryout;

            internal ProductActivation(PAV2ServiceComponentClr owner)
            {
                mOwner = owner;
            }

            public LicenseKind LicensedAs
            {
                get { return mLicensedAs; }
            }

            /// <summary>Why the last serial number was refused.</summary>
            public string LastRefusal { get; private set; }

            public bool AddSerial(string serialText)
            {
                string reason;
                if (LicenceServer.Activate(mOwner.ProductID, mOwner.ProductName, mOwner.ProductVersion1000, serialText, out reason))
                {
                    mLicensedAs = LicenseKind.Full;
                    LastRefusal = null;
                    return true;
                }
                // A refusal leaves the licence kind as it was, so an instance that is already Full
                // stays Full.
                LastRefusal = reason;
                return false;
            }
        }
    }
}
