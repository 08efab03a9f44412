// The local Parse Server (npm parse-server) that stands in for the app's hosted backend, on
// PostgreSQL with PostGIS, with the app's cloud code and a mail stand-in.
const path = require('path');
const { ParseServer } = require('parse-server');
const mailAdapter = require('./mail-adapter');

const port = Number(process.env.PARSE_PORT || 1337);
const serverURL = `http://127.0.0.1:${port}/parse`;
const settings = {
  appId: 'YOUR_PARSE_APPLICATION_ID',
  // The Windows key that the app sends as its client key (X-Parse-Windows-Key).
  dotNetKey: 'YOUR_PARSE_CLIENT_KEY',
  // The key that the cloud code's own requests carry, since the server checks client keys.
  javascriptKey: process.env.PARSE_JAVASCRIPT_KEY || 'fenlevio-local-javascript-key',
  masterKey: process.env.PARSE_MASTER_KEY || 'fenlevio-local-master-key',
  appName: 'FenleVio',
  databaseURI: process.env.DATABASE_URI || 'postgres://fenlevio:fenlevio@127.0.0.1:5432/fenlevio',
  cloud: path.join(__dirname, 'cloud', 'main.js'),
  serverURL,
  publicServerURL: serverURL,
  port,
  host: '127.0.0.1',
  mountPath: '/parse',
  // With the default, a query made inside cloud code fails in PromiseRouter.match.
  directAccess: false,
  allowClientClassCreation: true,
  // ForgotPasswordPage tells the user when no account has the address.
  passwordPolicy: { resetPasswordSuccessOnInvalidEmail: false },
  emailAdapter: mailAdapter({ folder: process.env.MAIL_DIR || path.join(__dirname, 'mail') }),
};
const config = { termsAndConditionsUrl: process.env.TERMS_URL || 'https://example.com/betingelser' };

async function seedConfig() {
  await fetch(`${serverURL}/config`, {
    method: 'PUT',
    headers: { 'X-Parse-Application-Id': settings.appId, 'X-Parse-Master-Key': settings.masterKey, 'Content-Type': 'application/json' },
    body: JSON.stringify({ params: config }),
  });
  console.log(`Parse Server ready on ${serverURL}`);
}

ParseServer.startApp(settings)
  .then(seedConfig)
  .catch(error => { console.error(error); process.exit(1); });
