// Calls one of Startup's methods in node through Edge.js, the way the Electron app does, and
// prints the result or the error:  node start.js <Method> [input]
// The input goes over as a string, or as an array when it is a JSON array.
// On Linux run it through `npm start --`, which preloads Mono's runtime library so that the
// libraries Mono loads later (libmono-native) find its symbols inside node.
const path = require('path');
const edge = require('edge-js');

const [methodName, raw] = process.argv.slice(2);
if (!methodName) {
  console.error('usage: node start.js <Method> [input]');
  process.exit(2);
}
const input = raw !== undefined && raw.trim().startsWith('[') ? JSON.parse(raw) : raw;
const method = edge.func({
  assemblyFile: path.join(__dirname, 'bin', 'Debug', 'net40', 'EvriVio.InteractionForElectron.dll'),
  typeName: 'EvriVio.InteractionForElectron.Startup',
  methodName,
});
method(input === undefined ? null : input, (error, result) => {
  if (error) {
    console.error(error);
    process.exitCode = 1;
  } else {
    console.log(result);
  }
});
