// Stand-in for the English word web service: a SOAP endpoint at /English.svc.
// Started with: dotnet run --project stubs/EnglishService --urls http://localhost:5080
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

namespace EnglishService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Create(args, new English()).Run();
        }

        public static WebApplication Create(string[] args, IEnglish english)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton(english);
            var app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<IEnglish>("/English.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            return app;
        }
    }
}
