// Stand-in mail adapter: sending mail can't be had here, so each mail (to, subject, text with the
// reset link) is written to a file in the mail folder instead.
const fs = require('fs');
const path = require('path');

module.exports = ({ folder }) => ({
  sendMail: async ({ to, subject, text }) => {
    fs.mkdirSync(folder, { recursive: true });
    const file = path.join(folder, `${Date.now()}-${to.replace(/[^\w.@-]/g, '_')}.txt`);
    fs.writeFileSync(file, `To: ${to}\nSubject: ${subject}\n\n${text}\n`);
  },
});
