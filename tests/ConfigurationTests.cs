/*
 * Reads the WCF configuration to check that the first endpoint of "Service.MyImpl" uses a custom
 * binding containing the AsymetricSecurityBE element.
 */
using System.Configuration;
using System.ServiceModel.Configuration;
using MySecurityBE;
using Xunit;

public class ConfigurationTests
{
    [Fact]
    public void ServiceEndpointIsBoundThroughAsymetricSecurityBE()
    {
        var services = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
        ServiceEndpointElement endpoint = services.Services["Service.MyImpl"].Endpoints[0];
        Assert.Equal("Service.ISer", endpoint.Contract);

        var bindings = (BindingsSection)ConfigurationManager.GetSection("system.serviceModel/bindings");
        // The custom binding is looked up by the endpoint's bindingConfiguration name.
        CustomBindingElement binding = bindings.CustomBinding.Bindings[endpoint.BindingConfiguration];
        Assert.Equal("customBinding", endpoint.Binding);
        // Matches on each configured element's BindingElementType.
        Assert.Contains(binding, element => element.BindingElementType == typeof(AsymetricSecurityBE));
    }
}
