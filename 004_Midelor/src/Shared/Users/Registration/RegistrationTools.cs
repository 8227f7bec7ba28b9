/*
 * Wraps calls to a registration web service: checking whether an e-mail address is registered for
 * a program, registering a new user, and fetching the latest published version number. Each call
 * creates a new service client and assigns the caller's proxy. Results come back as return values
 * and as public static fields shared by all calls, not as exceptions. Only an HTTP 407
 * proxy-authentication response escapes, as ProxyRequiredException; other failures are swallowed
 * and give the failure value (false or -999). IsNewerVersionAvailable reads internetAvailable,
 * which only IsRegistered updates, so its answer depends on the most recent registration check.
 */
using Midelor.Shared.Extensions;
using Midelor.Shared.DordaNo;
using System;
using System.Net;
using System.Web.Services.Protocols;

namespace Midelor.Shared.Users.Registration
{
    /// <summary>
    /// Signals an HTTP 407 proxy-authentication response from any of the service calls, with the
    /// original WebException kept as the inner exception.
    /// </summary>
    public class ProxyRequiredException : Exception
    {
        public ProxyRequiredException() { }
        public ProxyRequiredException(string message) : base(message) { }
        public ProxyRequiredException(string message, Exception inner) : base(message, inner) { }
    }

    public static class RegistrationTools
    {
        #region properties
        /// <summary>
        /// Shared status written by the service calls. IsConnected is set false at the start of
        /// each call and true only after the service returns. invalidProxy and internetAvailable
        /// are updated only by IsRegistered.
        /// </summary>
        public static bool IsConnected = false;
        public static bool isRegistered = false;
        public static double LatestVersion = 0;
        public static bool invalidProxy = false;
        public static bool internetAvailable = true;
        #endregion
        #region events
        public static event EventHandler RegisterComplete;
        public static event EventHandler ConfirmRegistrationComplete;
        public static event EventHandler GetLatestVersionComplete;
        #endregion
        /// <summary>
        /// Returns the cached field only; no service call is made.
        /// </summary>
        public static bool IsRegistered()
        {
            return isRegistered;
        }
        public static bool InvalidProxy
        {
            get { return invalidProxy; }
        }
        public static bool InternetAvailable
        {
            get { return internetAvailable; }
        }
        /// <summary>
        /// Passes false for Async, so it makes the same blocking service call as the public
        /// IsRegistered overload.
        /// </summary>
        public static bool IsRegisteredAsync(string eMailAddress, string programNamePrefix, double programVersion, IWebProxy Proxy)
        {
            return IsRegistered(eMailAddress, programNamePrefix, programVersion, Proxy, false);
        }
        public static bool IsRegistered(string eMailAddress, string programNamePrefix, double programVersion, IWebProxy Proxy)
        {
            return IsRegistered(eMailAddress, programNamePrefix, programVersion, Proxy, false);
        }

        static bool IsRegistered(string eMailAddress, string programNamePrefix, double programVersion, IWebProxy Proxy, bool Async)
        {
            // -999 stays as the result when any non-proxy exception is caught, so a failed call
            // returns false.
            double result = -999.0;
            IsConnected = false;
            // Reset first, so the flags reflect only the outcome of this call.
            isRegistered = false;
            try
            {
                DesignFlexSoftwareInteraction dfsi = new DesignFlexSoftwareInteraction();
                dfsi.Proxy = Proxy;
                if (!Async)
                {
                    result = dfsi.confirmUserRegistration(eMailAddress, programNamePrefix, programVersion);
                }
                else
                {
                    result = 1;
                }
                IsConnected = true;
                internetAvailable = true;
                invalidProxy = false;
            }
            catch (WebException we)
            {
                // Response is null when the request failed without an HTTP reply, so only a real
                // 407 status is treated as a proxy problem.
                HttpWebResponse response = we.Response as HttpWebResponse;
                if (response != null && response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    internetAvailable = false;
                    invalidProxy = true;
                    throw new ProxyRequiredException("Proxy authentication failed.", we);
                }
                else
                {
                    internetAvailable = false;
                }
            }
            catch (SoapHeaderException)
            {
                internetAvailable = false;
            }
            catch (SoapException)
            {
                internetAvailable = false;
            }
            catch (Exception)
            {
                internetAvailable = false;
            }
            // Only a positive service value counts as registered; zero or negative, including the
            // -999 default, returns false.
            if (result <= 0)
                return false;
            return true;
        }
        /// <summary>
        /// Unlike IsRegistered, this leaves internetAvailable and invalidProxy untouched. Only a
        /// 407 escapes; any other exception returns false.
        /// </summary>
        public static bool Register(string programNamePrefix, double programVersion, string emailAddress, string firstName, string lastName, string company, string address1, string address2, string city, string state, string zipCode, string country, string phoneNum, IWebProxy Proxy)
        {
            double result = -999.0;
            IsConnected = false;
            try
            {
                //returns 1 if successful registration
                DesignFlexSoftwareInteraction dfsi = new DesignFlexSoftwareInteraction();
                dfsi.Proxy = Proxy;
                result = dfsi.registerSoftware(programNamePrefix, programVersion, emailAddress, firstName, lastName, company, address1, address2, city, state, zipCode, country, phoneNum);
                IsConnected = true;
            }
            catch (WebException we)
            {
                HttpWebResponse response = we.Response as HttpWebResponse;
                if (response != null && response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    throw new ProxyRequiredException("Proxy authentication failed.", we);
                }
            }
            catch (Exception)
            {
            }
            if (result <= 0)
                return false;
            return true;
        }

        public static bool IsNewerVersionAvailable(string programNamePrefix, double thisVersion, IWebProxy Proxy)
        {
            // internetAvailable comes from the last IsRegistered call; if that call failed, no
            // service call is made here.
            if (InternetAvailable)
            {
                double version = GetLatestVersion(programNamePrefix, Proxy);
                // Both conditions must hold: version must not be NearEquals-close to thisVersion
                // with the .00999 argument, and it must be strictly greater. A failed lookup
                // returns -999, which fails the greater-than test for any real version.
                return !Util.NearEquals(version, thisVersion, .00999) && version > thisVersion;
            }
            else return false;
        }

        /// <summary>
        /// Returns -999 on any failure other than a 407, and does not change internetAvailable.
        /// </summary>
        public static double GetLatestVersion(string programNamePrefix, IWebProxy Proxy)
        {
            double result = -999;
            IsConnected = false;
            try
            {
                DesignFlexSoftwareInteraction dfsi = new DesignFlexSoftwareInteraction();
                //the the most current version
                dfsi.Proxy = Proxy;
                result = dfsi.returnCurrentVersion(programNamePrefix);
                IsConnected = true;
            }
            catch (WebException we)
            {
                HttpWebResponse response = we.Response as HttpWebResponse;
                if (response != null && response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    throw new ProxyRequiredException("Proxy authentication failed.", we);
                }
            }
            catch (SoapHeaderException) { }
            catch (SoapException) { }
            catch (Exception)
            {
                //did not connect to the internet to obtain latest version number
            }
            return result;
        }
    }
}
