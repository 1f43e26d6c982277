/*
 * Wraps a WCF mutual-certificate asymmetric security binding element so a custom binding can use
 * it, including from configuration. The constructor builds and configures the inner element once,
 * and channel factories, listeners and property lookups are forwarded to it.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace MySecurityBE
{
    public class AsymetricSecurityBE : BindingElement
    {
        private AsymmetricSecurityBindingElement m_asymSecBE;

        public AsymetricSecurityBE()
        {
            MessageSecurityVersion version = MessageSecurityVersion.WSSecurity10WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11BasicSecurityProfile10;
            // The true argument allows a serialized signing token on replies.
            SecurityBindingElement binding = SecurityBindingElement.CreateMutualCertificateBindingElement(version, true);
            // Config Settings
            binding.IncludeTimestamp = true;
            binding.SetKeyDerivation(false);
            // Lax accepts security header elements in any order.
            binding.SecurityHeaderLayout = SecurityHeaderLayout.Lax;
            // Lets the client accept responses that carry no security header.
            binding.EnableUnsecuredResponse = true;
            m_asymSecBE = binding as AsymmetricSecurityBindingElement;
        }

        public AsymetricSecurityBE(AsymetricSecurityBE other)
        {
            // Copies the reference, so clones share one inner element.
            this.m_asymSecBE = other.m_asymSecBE;
        }


        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            return this.m_asymSecBE.BuildChannelListener<TChannel>(context);
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            return m_asymSecBE.BuildChannelFactory<TChannel>(context);
        }

        public override BindingElement Clone()
        {
            return new AsymetricSecurityBE(this);
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return m_asymSecBE.GetProperty<T>(context);
        }
    }

    class AsymetricSecurityBEExtentionElement : BindingElementExtensionElement
    {
        public override Type BindingElementType
        {
            get { return typeof(AsymetricSecurityBE); }
        }

        /// <summary>
        /// Configuration cannot change the settings; they are fixed in the parameterless
        /// constructor.
        /// </summary>
        protected override BindingElement CreateBindingElement()
        {
            return new AsymetricSecurityBE();
        }
    }
}
